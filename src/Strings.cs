/*
 * Holds every piece of user-facing text the game shows, in twelve languages. The string constants
 * are lookup keys, and each public static Dictionary maps those keys to one language's text.
 * Callers pick a table and index it with a constant. Mainly the keys are shared; the tables differ
 * only in their values and in the order their entries are written, which has no effect on lookups.
 * PrintAllStrings reads every table and gathers each distinct character. It checks that character
 * against a Unity Font and logs any gap, so a font can be confirmed to cover all twelve languages
 * before it is used.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static-only container with no instance state. The static dictionary fields below are built by
/// their initializers before any member of the class is first used. If one of those initializers
/// throws, for example because a key is added twice, the class fails to initialize and every later
/// use of it throws.
/// </summary>
class Strings
{
	/// <summary>
	/// Labels for the four upgrade entries. In every table these values are written in capitals, so
	/// the casing lives in the text and not in code.
	/// </summary>
	public const string UPGRADE_ARROW_RESISTANCE = "UPGRADE_ARROW_RESISTANCE";
	public const string UPGRADE_HEALTH = "UPGRADE_HEALTH";
	public const string UPGRADE_STARS = "UPGRADE_STARS";
	public const string UPGRADE_AIM = "UPGRADE_AIM";

	/// <summary>
	/// Menu and screen titles. CHALLENGES and CHALLENGE are distinct keys even where a language
	/// gives them the same text, as the Chinese, Japanese and Korean tables do.
	/// </summary>
	public const string UPGRADES = "UPGRADES";
	public const string STARS = "STARS";
	public const string SKINS = "SKINS";
	public const string TRY = "TRY";
	public const string CHALLENGES = "CHALLENGES";
	public const string CHALLENGE = "CHALLENGE";

	/// <summary>
	/// Rule text and the in-game plea shown when the player hits the wrong target. Both are full
	/// sentences, so their length varies widely between languages.
	/// </summary>
	public const string RULES = "RULES";
	public const string SHOOT_THE_ROPE_NOT_ME = "SHOOT_THE_ROPE_NOT_ME";

	/// <summary>
	/// Main-screen labels. BEST_SCORE is a short label, unlike NEW_BEST_SCORE, which is a full
	/// exclamation in each table.
	/// </summary>
	public const string SHOP = "SHOP";
	public const string BEST_SCORE = "BEST_SCORE";
	public const string NEW_BEST_SCORE = "NEW_BEST_SCORE";
	public const string TUTORIAL = "TUTORIAL";
	public const string TAP_TO_PLAY = "TAP_TO_PLAY";
	public const string SETTINGS = "SETTINGS";
	public const string NEW_SKIN_UNLOCKED = "NEW_SKIN_UNLOCKED";

	/// <summary>
	/// Key for the purchase label shown in every table as a "remove ads" text.
	/// </summary>
	public const string NO_ADS = "NO_ADS";

	/// <summary>
	/// Both share messages mention the game's hashtag; SHARE_NEW_BEST_MESSAGE also carries a %
	/// where the score belongs. Nothing in this class replaces the %.
	/// </summary>
	public const string SHARE_NEW_BEST_MESSAGE = "SHARE_NEW_BEST_MESSAGE";
	public const string SHARE_NEW_SKIN_MESSAGE = "SHARE_NEW_SKIN_MESSAGE";
	/// <summary>
	/// The constant's name and its key string differ, so the tables are keyed by "PUSH_MESSAGE".
	/// Always look this entry up through the constant; a lookup with the text "LOCAL_NOTIFICATION"
	/// finds nothing, and indexing a Dictionary with a missing key throws KeyNotFoundException.
	/// </summary>
	public const string LOCAL_NOTIFICATION = "PUSH_MESSAGE";
	public const string QUIT = "QUIT";
	public const string YES = "YES";
	public const string NO = "NO";

	/// <summary>
	/// The credit keys from here through BELDENOR_ALROTOR map to the same untranslated Latin-script
	/// text in all twelve tables. Changing one of these credits therefore means editing it twelve
	/// times.
	/// </summary>
	public const string FREE_COINS = "FREE_COINS";
	public const string GARMEZA_STUDIO = "GARMEZA_STUDIO";
	public const string GAME_DESIGN = "GAME_DESIGN";
	public const string PELRIZA_JALVIMEX = "PELRIZA_JALVIMEX";
	public const string PROGRAMMING = "PROGRAMMING";
	public const string FENSANIX_DORROVEL = "FENSANIX_DORROVEL";
	public const string ART = "ART";
	public const string BELDENOR_ALROTOR = "BELDENOR_ALROTOR";
	public const string PAUSE = "PAUSE";
	/// <summary>
	/// Offer and reward prompts. FREE_COINS and EARN_COINS_FOR_AD are keyed as coins, but every
	/// table's text speaks of stars; the key names do not describe the shown wording.
	/// </summary>
	public const string CONTINUE_FOR_AD = "CONTINUE_FOR_AD";
	public const string FREE_GIFT = "FREE_GIFT";
	public const string UNLOCK_NEW_SKIN = "UNLOCK_NEW_SKIN";
	public const string EARN_COINS_FOR_AD = "EARN_COINS_FOR_AD";
	public const string RATE_US = "RATE_US";

	/// <summary>
	/// Result banners for a finished challenge. They sit apart from the goal texts, which all begin
	/// with "- ".
	/// </summary>
	public const string CHALLENGE_COMPLETED = "CHALLENGE_COMPLETED";
	public const string CHALLENGE_FAILED = "CHALLENGE_FAILED";
	/// <summary>
	/// Empty key. Each table maps it to itself, so indexing any table with it returns it instead of
	/// throwing.
	/// </summary>
	public const string EMPTY = "";

	/// <summary>
	/// Challenge goal lines. Each text begins with "- " and has one %, presumably for the target
	/// count. Word order varies by language: English puts the % mid-sentence, Turkish puts it
	/// first, and Polish puts it last after a colon. Any code that fills the % must therefore
	/// substitute in place rather than append.
	/// </summary>
	public const string CHALLENGE_SCORE = "CHALLENGE_SCORE";
	public const string CHALLENGE_STARS = "CHALLENGE_STARS";
	public const string CHALLENGE_DOUBLE_SAVES = "CHALLENGE_DOUBLE_SAVES";
	public const string CHALLENGE_TRIPPLE_SAVES = "CHALLENGE_TRIPPLE_SAVES";
	public const string CHALLENGE_QUATRO_SAVES = "CHALLENGE_QUATRO_SAVES";
	public const string CHALLENGE_BOTTLE = "CHALLENGE_BOTTLE";
	public const string CHALLENGE_BIRDS = "CHALLENGE_BIRDS";
	public const string CHALLENGE_FROGS = "CHALLENGE_FROGS";
	public const string CHALLENGE_DUCKS = "CHALLENGE_DUCKS";
	public const string CHALLENGE_LEVELS = "CHALLENGE_LEVELS";
	public const string CHALLENGE_SHOOT_ARROWS = "CHALLENGE_SHOOT_ARROWS";

	/// <summary>
	/// Extra rule lines shown alongside a challenge goal. Only the limited-arrows and limited-time
	/// texts carry a %; the other four are fixed phrases. Every entry keeps the "- " bullet so it
	/// lines up with the goal lines.
	/// </summary>
	public const string CHALLENGE_CONDITION_LIMITED_ARROWS = "CHALLENGE_CONDITION_LIMITED_ARROWS";
	public const string CHALLENGE_CONDITION_LIMITED_TIME = "CHALLENGE_CONDITION_LIMITED_TIME";
	public const string CHALLENGE_CONDITION_NO_INJURE = "CHALLENGE_CONDITION_NO_INJURE";
	public const string CHALLENGE_CONDITION_ALL_STARS = "CHALLENGE_CONDITION_ALL_STARS";
	public const string CHALLENGE_CONDITION_IMMORTAL = "CHALLENGE_CONDITION_IMMORTAL";
	public const string CHALLENGE_CONDITION_FAST_DIE = "CHALLENGE_CONDITION_FAST_DIE";

	/// <summary>
	/// Editor aid that works out the full character set the tables need and reports the characters
	/// the given font cannot draw. The set of found characters goes to the log as one string. Each
	/// missing character also gets its own warning. Nothing is returned and no table is changed. A
	/// null font only fails once the first character is checked, after all tables have been
	/// scanned.
	/// </summary>
	public static void PrintAllStrings(Font font)
	{
		// Seed characters that must be checked even though the table texts may never contain them.
		// None of the values below holds a digit, so without this seed the digits 0 to 9 would
		// never be checked, even though numbers take the place of the % markers. Because a HashSet
		// keeps one copy of each element, adding '(' or ':' again from the table texts changes
		// nothing.
		HashSet<char> symbols = new HashSet<char>
		{
			'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
			' ', ':', '(', ')', 'x', '[', ']', '/', '+', '$',
		};

		// All twelve tables, in this order. A table left out of this array is neither scanned nor
		// checked, so a new language has to be added here as well as declared below.
		Dictionary<string, string>[] languages = { eng, rus, tr, pl, pt_br, fr, de, es, it, jp, ch, ko };
		foreach (Dictionary<string, string> language in languages)
		{
			// Only the values are scanned; keys such as "PUSH_MESSAGE" never reach the screen, so
			// their letters are not checked.
			foreach (KeyValuePair<string, string> pair in language)
			{
				string text = pair.Value;
				for (int i = 0; i < text.Length; i++)
					symbols.Add(text[i]);
			}
		}

		// The report string is built in the set's enumeration order, which HashSet does not
		// define. The printed order has no meaning and may differ between runs or platforms.
		string allSymbols = string.Empty;
		foreach (char symbol in symbols)
		{
			allSymbols += symbol;
			// One warning per character the font lacks. The check runs while the report string is
			// being built, so the full list is logged whether or not any character is missing.
			if (!font.HasCharacter(symbol))
				Debug.LogWarning("has no character: " + symbol);
		}
		// Logs every collected character in one line. That line can be copied wherever a font's
		// character list is wanted.
		Debug.Log(allSymbols);
	}

	/// <summary>
	/// English table. It holds the same 60 keys as the constants above, one entry per constant. The
	/// collection initializer calls Dictionary.Add for each pair, so listing a key twice throws
	/// during class initialization rather than overwriting. For example, eng[CHALLENGE_SCORE]
	/// yields "- Score % points."
	/// </summary>
	public static Dictionary<string, string> eng = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Remove ads" },

		{ UPGRADE_ARROW_RESISTANCE, "ARROW RESISTANCE" },
		{ UPGRADE_HEALTH, "HEALTH" },
		{ UPGRADE_STARS, "STARS" },
		{ UPGRADE_AIM, "AIM" },

		{ UPGRADES, "Upgrades" },
		{ STARS, "Stars" },
		{ SKINS, "Skins" },
		{ TRY, "TRY" },
		{ CHALLENGE_FAILED, "Challenge failed!" },
		{ CHALLENGE_COMPLETED, "Challenge completed!" },

		{ CHALLENGES, "Challenges" },
		{ CHALLENGE, "Challenge" },

		{ RULES, "Shoot the rope to save the people being hanged." },
		{ SHOOT_THE_ROPE_NOT_ME, "Shoot the rope, not me!" },

		{ CONTINUE_FOR_AD, "Continue playing?" },
		{ FREE_COINS, "Free stars!" },

		{ SHOP, "Shop" },
		{ BEST_SCORE, "BEST" },
		{ NEW_BEST_SCORE, "New record!" },
		{ TUTORIAL, "Tutorial" },
		{ TAP_TO_PLAY, "Tap to play" },
		{ SETTINGS, "Settings" },
		{ NEW_SKIN_UNLOCKED, "New skin unlocked!" },

		{ SHARE_NEW_BEST_MESSAGE, "I earned % points in #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "I just unlocked a new skin in #Gibbets!" },
		{ LOCAL_NOTIFICATION, "Come back and get your gift!" },
		{ QUIT, "Would you like to exit?" },
		{ YES, "Yes" },
		{ NO, "No" },

		{ PAUSE, "Pause" },
		{ FREE_GIFT, "Free gift!" },
		{ UNLOCK_NEW_SKIN, "New skin!" },
		{ EARN_COINS_FOR_AD, "Earn stars" },
		{ RATE_US, "Like the game? Rate us!" },

		{ EMPTY, EMPTY },

		{ CHALLENGE_SCORE, "- Score % points." },
		{ CHALLENGE_STARS, "- Collect % stars." },
		{ CHALLENGE_DOUBLE_SAVES, "- Achieve % double saves." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Achieve % triple saves." },
		{ CHALLENGE_QUATRO_SAVES, "- Achieve % quadruple saves." },
		{ CHALLENGE_BOTTLE, "- Destroy % bottles." },
		{ CHALLENGE_BIRDS, "- Make % birds fly away." },
		{ CHALLENGE_FROGS, "- Scare % frogs." },
		{ CHALLENGE_DUCKS, "- Shoot % ducks." },
		{ CHALLENGE_LEVELS, "- Clear % levels." },
		{ CHALLENGE_SHOOT_ARROWS, "- Shoot % arrows." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- You only have % arrows." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- You only have % seconds." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Deadly arrows." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Collect all stars." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Immortal hangmen." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Low HP" },
	};

	/// <summary>
	/// Russian table. Its entries follow the same order as the English one. Several texts are much
	/// longer than their English versions, such as TAP_TO_PLAY and the limited-arrow and
	/// limited-time conditions. Each of those conditions is written as two short sentences with the
	/// % in the second.
	/// </summary>
	public static Dictionary<string, string> rus = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Без рекламы" },

		{ UPGRADE_ARROW_RESISTANCE, "ЗАЩИТА ОТ СТРЕЛ" },
		{ UPGRADE_HEALTH, "ЗДОРОВЬЕ" },
		{ UPGRADE_STARS, "РАДУЖНЫЕ ЗВЕЗДЫ" },
		{ UPGRADE_AIM, "ПРИЦЕЛ" },

		{ UPGRADES, "Улучшения" },
		{ STARS, "Звезды" },
		{ SKINS, "Футболки" },
		{ TRY, "попробовать" },
		{ CHALLENGE_FAILED, "Испытание провалено!" },
		{ CHALLENGE_COMPLETED, "Испытание пройдено!" },

		{ CHALLENGES, "Испытания" },
		{ CHALLENGE, "Испытание" },

		{ RULES, "Стреляйте в веревку, чтобы спасать повешенных человечков." },
		{ SHOOT_THE_ROPE_NOT_ME, "Стреляйте в веревку, а не в меня!" },

		{ CONTINUE_FOR_AD, "Продолжить играть?" },
		{ FREE_COINS, "Звездочки бесплатно!" },

		{ SHOP, "Магазин" },
		{ BEST_SCORE, "Рекорд" },
		{ NEW_BEST_SCORE, "Новый рекорд!" },
		{ TUTORIAL, "Обучение" },
		{ TAP_TO_PLAY, "Коснитесь, чтобы играть" },
		{ SETTINGS, "Настройки" },
		{ NEW_SKIN_UNLOCKED, "Новая футболка!" },

		{ SHARE_NEW_BEST_MESSAGE, "Я набрал % очков в #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "У меня новая футболку в #Gibbets!" },
		{ LOCAL_NOTIFICATION, "Возращайтесь и получите подарок!" },
		{ QUIT, "Вы действительно хотите выйти?" },
		{ YES, "Да" },
		{ NO, "Нет" },

		{ PAUSE, "Пауза" },
		{ FREE_GIFT, "Бесплатный подарок!" },
		{ UNLOCK_NEW_SKIN, "Новая футболка!" },
		{ EARN_COINS_FOR_AD, "Заработайте звездочки!" },
		{ RATE_US, "Понравилась игра? Оцените нас!" },

		{ EMPTY, EMPTY },

		{ CHALLENGE_SCORE, "- Наберите % очков." },
		{ CHALLENGE_STARS, "- Соберите % звездочек." },
		{ CHALLENGE_DOUBLE_SAVES, "- Сделайте % двойных спасений." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Сделайте % тройных спасений." },
		{ CHALLENGE_QUATRO_SAVES, "- Сделайте % четверных спасений." },
		{ CHALLENGE_BOTTLE, "- Разбейте % бутылок." },
		{ CHALLENGE_BIRDS, "- Заставьте улететь % птиц." },
		{ CHALLENGE_FROGS, "- Прогоните % лягушек." },
		{ CHALLENGE_DUCKS, "- Подстрелите % уток." },
		{ CHALLENGE_LEVELS, "- Пройдите % уровней." },
		{ CHALLENGE_SHOOT_ARROWS, "- Выстрелите % раз." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Стрелы ограничены. % стрел." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Время ограничено. % секунд." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Убийственные стрелы." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Соберите все звездочки." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Бессмертные человечки." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Мало здоровья." },
	};

	/// <summary>
	/// German table. Its entries are listed in a different order from the English and Russian
	/// tables: the challenge texts come before the upgrades, and EMPTY comes last. Dictionary
	/// lookups do not depend on that order, but a maintainer comparing tables line by line has to
	/// match by key.
	/// </summary>
	public static Dictionary<string, string> de = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Werbung entfernen" },

		{ CHALLENGE_FAILED, "Herausforderung fehlgeschlagen!" },
		{ CHALLENGE_COMPLETED, "Herausforderung abgeschlossen!" },

		{ CHALLENGES, "Herausforderungen" },
		{ CHALLENGE, "Herausforderung" },

		{ RULES, "Schieß auf das Seil, um die Gehängten zu retten." },
		{ SHOOT_THE_ROPE_NOT_ME, "Schieß auf das Seil, nicht auf mich!" },

		{ CONTINUE_FOR_AD, "Weiterspielen?" },
		{ FREE_COINS, "Gratis-Sterne!" },

		{ SHOP, "Shop" },
		{ BEST_SCORE, "REKORD" },
		{ NEW_BEST_SCORE, "Neuer Rekord!" },
		{ TUTORIAL, "Einführung" },
		{ TAP_TO_PLAY, "Zum Spielen tippen" },
		{ SETTINGS, "Einstellungen" },
		{ NEW_SKIN_UNLOCKED, "Neuer Skin freigeschaltet!" },

		{ SHARE_NEW_BEST_MESSAGE, "Ich habe in #Gibbets % Punkte verdient!" },
		{ SHARE_NEW_SKIN_MESSAGE, "Ich habe in #Gibbets einen neuen Skin freigeschaltet!" },
		{ LOCAL_NOTIFICATION, "Komm zurück und hol dir dein Geschenk!" },
		{ QUIT, "Möchtest du das Spiel verlassen?" },
		{ YES, "Ja" },
		{ NO, "Nein" },

		{ PAUSE, "Pause" },
		{ FREE_GIFT, "Gratis-Geschenk!" },
		{ UNLOCK_NEW_SKIN, "Neuer Skin!" },
		{ EARN_COINS_FOR_AD, "Sterne verdienen" },
		{ RATE_US, "Gefällt dir das Spiel? Bewerte uns!" },

		{ CHALLENGE_SCORE, "- Sammle % Punkte." },
		{ CHALLENGE_STARS, "- Sammle % Sterne." },
		{ CHALLENGE_DOUBLE_SAVES, "- Schaffe % Doppel-Rettungen." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Schaffe % Dreifach-Rettungen." },
		{ CHALLENGE_QUATRO_SAVES, "- Schaffe % Vierfach-Rettungen." },
		{ CHALLENGE_BOTTLE, "- Zerstöre % Flaschen." },
		{ CHALLENGE_BIRDS, "- Bringe % Vögel dazu, wegzufliegen." },
		{ CHALLENGE_FROGS, "- Erschrecke % Frösche." },
		{ CHALLENGE_DUCKS, "- Erschieße % Enten." },
		{ CHALLENGE_LEVELS, "- Schaffe % Levels." },
		{ CHALLENGE_SHOOT_ARROWS, "- Verschieße % Pfeile." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Du hast nur % Pfeile." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Du hast nur % Sekunden." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Tödliche Pfeile." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Sammle alle Sterne." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Unsterbliche Henker." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Niedrige LP." },

		{ UPGRADE_ARROW_RESISTANCE, "PFEILRESISTENZ" },
		{ UPGRADE_HEALTH, "GESUNDHEIT" },
		{ UPGRADE_STARS, "REGENBOGEN-STERNE" },
		{ UPGRADE_AIM, "ZIELEN" },

		{ TRY, "Ausprobieren" },
		{ UPGRADES, "Upgrades" },
		{ STARS, "Sterne" },
		{ SKINS, "Skins" },

		{ EMPTY, EMPTY },
	};

	public static Dictionary<string, string> fr = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Retirer les pubs" },

		{ CHALLENGE_FAILED, "Échec du défi\u00A0!" },
		{ CHALLENGE_COMPLETED, "Défi terminé\u00A0!" },

		{ CHALLENGES, "Défis" },
		{ CHALLENGE, "Défi" },

		{ RULES, "Tirez sur la corde pour sauver les pendus." },
		{ SHOOT_THE_ROPE_NOT_ME, "Tirez sur la corde, pas sur moi\u00A0!" },

		{ CONTINUE_FOR_AD, "Continuer à jouer\u00A0?" },
		{ FREE_COINS, "Étoiles gratuites\u00A0!" },

		{ SHOP, "Boutique" },
		{ BEST_SCORE, "RECORD" },
		{ NEW_BEST_SCORE, "Nouveau record\u00A0!" },
		{ TUTORIAL, "Didacticiel" },
		{ TAP_TO_PLAY, "Touchez pour jouer" },
		{ SETTINGS, "Paramètres" },
		{ NEW_SKIN_UNLOCKED, "Nouvelle apparence débloquée\u00A0!" },

		{ SHARE_NEW_BEST_MESSAGE, "J'ai gagné %\u00A0points dans #Gibbets\u00A0!" },
		{ SHARE_NEW_SKIN_MESSAGE, "J'ai débloqué une nouvelle apparence dans #Gibbets\u00A0!" },
		{ LOCAL_NOTIFICATION, "Revenez récupérer votre cadeau\u00A0!" },
		{ QUIT, "Voulez-vous quitter\u00A0?" },
		{ YES, "Oui" },
		{ NO, "Non" },

		{ PAUSE, "Pause" },
		{ FREE_GIFT, "Cadeau gratuit\u00A0!" },
		{ UNLOCK_NEW_SKIN, "Nouvelle apparence\u00A0!" },
		{ EARN_COINS_FOR_AD, "Gagnez des étoiles" },
		{ RATE_US, "Vous aimez le jeu\u00A0? Notez-le\u00A0!" },

		{ CHALLENGE_SCORE, "- Obtenez %\u00A0points." },
		{ CHALLENGE_STARS, "- Collectez %\u00A0étoiles." },
		{ CHALLENGE_DOUBLE_SAVES, "- Réussissez %\u00A0doubles sauvetages." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Réussissez %\u00A0triples sauvetages." },
		{ CHALLENGE_QUATRO_SAVES, "- Réussissez %\u00A0quadruples sauvetages." },
		{ CHALLENGE_BOTTLE, "- Détruisez %\u00A0bouteilles." },
		{ CHALLENGE_BIRDS, "- Faites s'envoler %\u00A0oiseaux." },
		{ CHALLENGE_FROGS, "- Effrayez %\u00A0grenouilles." },
		{ CHALLENGE_DUCKS, "- Tirez sur %\u00A0canards." },
		{ CHALLENGE_LEVELS, "- Terminez %\u00A0niveaux." },
		{ CHALLENGE_SHOOT_ARROWS, "- Tirez %\u00A0flèches." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Vous n'avez que %\u00A0flèches." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Vous n'avez que %\u00A0secondes." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Flèches mortelles." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Collectez toutes les étoiles." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Bourreaux immortels." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- PV faibles." },

		{ UPGRADE_ARROW_RESISTANCE, "RÉSISTANCE DES FLÈCHES" },
		{ UPGRADE_HEALTH, "VIE" },
		{ UPGRADE_STARS, "ÉTOILES ARC-EN-CIEL" },
		{ UPGRADE_AIM, "VISÉE" },

		{ TRY, "Tenter" },
		{ UPGRADES, "améliorations" },
		{ STARS, "étoiles" },
		{ SKINS, "apparences" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Spanish table. The opening marks "¡" and "¿" appear only in this table's values, so a font
	/// has to cover them for Spanish alone.
	/// </summary>
	public static Dictionary<string, string> es = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Eliminar anuncios" },

		{ CHALLENGE_FAILED, "¡Desafío fallido!" },
		{ CHALLENGE_COMPLETED, "¡Desafío completado!" },

		{ CHALLENGES, "Desafíos" },
		{ CHALLENGE, "Desafío" },

		{ RULES, "Dispara a la cuerda para salvar a los ahorcados." },
		{ SHOOT_THE_ROPE_NOT_ME, "¡A mí no, a la cuerda!" },

		{ CONTINUE_FOR_AD, "¿Continuar?" },
		{ FREE_COINS, "¡Estrellas gratis!" },

		{ SHOP, "Tienda" },
		{ BEST_SCORE, "MEJOR" },
		{ NEW_BEST_SCORE, "¡Nuevo récord!" },
		{ TUTORIAL, "Tutorial" },
		{ TAP_TO_PLAY, "Toca para jugar" },
		{ SETTINGS, "Ajustes" },
		{ NEW_SKIN_UNLOCKED, "¡Nuevo aspecto desbloqueado!" },

		{ SHARE_NEW_BEST_MESSAGE, "¡He ganado % puntos en #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "¡He desbloqueado un aspecto en #Gibbets!" },
		{ LOCAL_NOTIFICATION, "¡Vuelve y obtén tu regalo!" },
		{ QUIT, "¿Quieres salir?" },
		{ YES, "Sí" },
		{ NO, "No" },

		{ PAUSE, "Pausa" },
		{ FREE_GIFT, "¡Regalo gratis!" },
		{ UNLOCK_NEW_SKIN, "¡Nuevo aspecto!" },
		{ EARN_COINS_FOR_AD, "Gana estrellas" },
		{ RATE_US, "¿Te gusta el juego? ¡Puntúanos!" },

		{ CHALLENGE_SCORE, "- Obtén % puntos." },
		{ CHALLENGE_STARS, "- Consigue % estrellas." },
		{ CHALLENGE_DOUBLE_SAVES, "- Consigue % rescates dobles." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Consigue % rescates triples." },
		{ CHALLENGE_QUATRO_SAVES, "- Consigue % rescates cuádruples." },
		{ CHALLENGE_BOTTLE, "- Destruye % botellas." },
		{ CHALLENGE_BIRDS, "- Espanta a % pájaros." },
		{ CHALLENGE_FROGS, "- Espanta a % ranas." },
		{ CHALLENGE_DUCKS, "- Dispara a % patos." },
		{ CHALLENGE_LEVELS, "- Completa % niveles." },
		{ CHALLENGE_SHOOT_ARROWS, "- Dispara % flechas." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Solo tienes % flechas." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Solo tienes % segundos." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Flechas mortales." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Consigue todas las estrellas." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Verdugos inmortales." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Pocos PV" },

		{ UPGRADE_ARROW_RESISTANCE, "RESISTENCIA DE FLECHA" },
		{ UPGRADE_HEALTH, "SALUD" },
		{ UPGRADE_STARS, "ESTRELLAS ARCOÍRIS" },
		{ UPGRADE_AIM, "PUNTERÍA" },

		{ TRY, "Intentar" },
		{ UPGRADES, "mejoras" },
		{ STARS, "estrellas" },
		{ SKINS, "aspectos" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Italian table. Its layout matches the German one; only the values differ.
	/// </summary>
	public static Dictionary<string, string> it = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Rimuovi gli annunci" },

		{ CHALLENGE_FAILED, "Sfida non superata!" },
		{ CHALLENGE_COMPLETED, "Sfida completata!" },

		{ CHALLENGES, "Sfide" },
		{ CHALLENGE, "Sfida" },

		{ RULES, "Colpisci la corda per salvare le persone appese." },
		{ SHOOT_THE_ROPE_NOT_ME, "Mira alla corda, non a me!" },

		{ CONTINUE_FOR_AD, "Vuoi continuare a giocare?" },
		{ FREE_COINS, "Stelle gratuite!" },

		{ SHOP, "Negozio" },
		{ BEST_SCORE, "MIGLIORE" },
		{ NEW_BEST_SCORE, "Nuovo record!" },
		{ TUTORIAL, "Tutorial" },
		{ TAP_TO_PLAY, "Tocca per giocare" },
		{ SETTINGS, "Impostazioni" },
		{ NEW_SKIN_UNLOCKED, "Nuova skin sbloccata!" },

		{ SHARE_NEW_BEST_MESSAGE, "Ho ottenuto % punti su #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "Ho appena sbloccato una nuova skin su #Gibbets!" },
		{ LOCAL_NOTIFICATION, "Torna per ricevere il tuo regalo!" },
		{ QUIT, "Vuoi davvero uscire?" },
		{ YES, "Sì" },
		{ NO, "No" },

		{ PAUSE, "Pausa" },
		{ FREE_GIFT, "Regalo gratuito!" },
		{ UNLOCK_NEW_SKIN, "Nuova skin!" },
		{ EARN_COINS_FOR_AD, "Ottieni stelle" },
		{ RATE_US, "Ti piace il gioco? Dacci un voto!" },

		{ CHALLENGE_SCORE, "- Ottieni % punti." },
		{ CHALLENGE_STARS, "- Raccogli % stelle." },
		{ CHALLENGE_DOUBLE_SAVES, "- Realizza % salvataggi doppi." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Realizza % salvataggi tripli." },
		{ CHALLENGE_QUATRO_SAVES, "- Realizza % salvataggi quadrupli." },
		{ CHALLENGE_BOTTLE, "- Distruggi % bottiglie." },
		{ CHALLENGE_BIRDS, "- Fai volare via % uccelli." },
		{ CHALLENGE_FROGS, "- Spaventa % rane." },
		{ CHALLENGE_DUCKS, "- Colpisci % papere." },
		{ CHALLENGE_LEVELS, "- Completa % livelli." },
		{ CHALLENGE_SHOOT_ARROWS, "- Lancia % frecce." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Possiedi solo % frecce." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Hai solo % secondi." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Frecce letali." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Raccogli tutte le stelle." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Impiccato immortale." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- PV bassi" },

		{ UPGRADE_ARROW_RESISTANCE, "RESISTENZA FRECCIA" },
		{ UPGRADE_HEALTH, "VITA" },
		{ UPGRADE_STARS, "STELLE ARCOBALENO" },
		{ UPGRADE_AIM, "MIRA" },

		{ TRY, "Prova" },
		{ UPGRADES, "potenziamenti" },
		{ STARS, "stelle" },
		{ SKINS, "skin" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Brazilian Portuguese table. It follows the same key order as the German table. The extra
	/// blank line after CHALLENGE has no effect.
	/// </summary>
	public static Dictionary<string, string> pt_br = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Remova os anúncios" },

		{ CHALLENGE_FAILED, "Falhou no desafio!" },
		{ CHALLENGE_COMPLETED, "Desafio concluído!" },

		{ CHALLENGES, "Desafios" },
		{ CHALLENGE, "Desafio" },


		{ RULES, "Dispare na corda para salvar as pessoas do enforcamento." },
		{ SHOOT_THE_ROPE_NOT_ME, "Dispare na corda, não em mim!" },

		{ CONTINUE_FOR_AD, "Continuar jogando?" },
		{ FREE_COINS, "Estrelas grátis!" },

		{ SHOP, "Loja" },
		{ BEST_SCORE, "MELHOR" },
		{ NEW_BEST_SCORE, "Novo recorde!" },
		{ TUTORIAL, "Tutorial" },
		{ TAP_TO_PLAY, "Toque para jogar" },
		{ SETTINGS, "Configurações" },
		{ NEW_SKIN_UNLOCKED, "Nova aparência desbloqueada!" },

		{ SHARE_NEW_BEST_MESSAGE, "Ganhei % pontos em #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "Acabei de desbloquear uma nova aparência em #Gibbets!" },
		{ LOCAL_NOTIFICATION, "Volte e pegue seu presente!" },
		{ QUIT, "Sair?" },
		{ YES, "Sim" },
		{ NO, "Não" },

		{ PAUSE, "Pausar" },
		{ FREE_GIFT, "Presente para você!" },
		{ UNLOCK_NEW_SKIN, "Nova aparência!" },
		{ EARN_COINS_FOR_AD, "Ganhe estrelas" },
		{ RATE_US, "Gostou do jogo? Avalie-nos!" },

		{ CHALLENGE_SCORE, "- Marque % pontos." },
		{ CHALLENGE_STARS, "- Pegue % estrelas." },
		{ CHALLENGE_DOUBLE_SAVES, "- Consiga % salvamentos duplos." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Consiga % salvamentos triplos." },
		{ CHALLENGE_QUATRO_SAVES, "- Consiga % salvamentos quádruplos." },
		{ CHALLENGE_BOTTLE, "- Destrua % garrafas." },
		{ CHALLENGE_BIRDS, "- Faça % pássaros voarem." },
		{ CHALLENGE_FROGS, "- Assuste % sapos." },
		{ CHALLENGE_DUCKS, "- Dispare em % patos." },
		{ CHALLENGE_LEVELS, "- Conclua % níveis." },
		{ CHALLENGE_SHOOT_ARROWS, "- Dispare % flechas." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Você só tem % flechas." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Você só tem % segundos." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Flechas letais." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Pegue todas as estrelas." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Enforcados imortais." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Baixo PV" },

		{ UPGRADE_ARROW_RESISTANCE, "RESISTÊNCIA A FLECHAS" },
		{ UPGRADE_HEALTH, "VIDA" },
		{ UPGRADE_STARS, "ESTRELAS ARCO-ÍRIS" },
		{ UPGRADE_AIM, "MIRA" },

		{ TRY, "Experimentar" },
		{ UPGRADES, "melhorias" },
		{ STARS, "estrelas" },
		{ SKINS, "aparências" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Polish table. In the challenge goal and condition texts the % comes last, after a colon and
	/// before the full stop. For example, "- Zdobądź punkty: %." places the number at the very end
	/// instead of inside the sentence.
	/// </summary>
	public static Dictionary<string, string> pl = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Usuń reklamy" },

		{ CHALLENGE_FAILED, "Wyzwanie nie powiodło się!" },
		{ CHALLENGE_COMPLETED, "Ukończono wyzwanie!" },

		{ CHALLENGES, "Wyzwania" },
		{ CHALLENGE, "Wyzwanie" },

		{ RULES, "Przestrzel linę, aby uratować wisielców." },
		{ SHOOT_THE_ROPE_NOT_ME, "Strzelaj w linę, nie we mnie!" },

		{ CONTINUE_FOR_AD, "Kontynuować grę?" },
		{ FREE_COINS, "Darmowe gwiazdki!" },

		{ SHOP, "Sklep" },
		{ BEST_SCORE, "NAJLEPSZY" },
		{ NEW_BEST_SCORE, "Nowy rekord!" },
		{ TUTORIAL, "Samouczek" },
		{ TAP_TO_PLAY, "Dotknij, aby zagrać" },
		{ SETTINGS, "Ustawienia" },
		{ NEW_SKIN_UNLOCKED, "Odblokowano nową skórkę!" },

		{ SHARE_NEW_BEST_MESSAGE, "Udało mi się zdobyć % pkt w #Gibbets!" },
		{ SHARE_NEW_SKIN_MESSAGE, "Mam nową skórkę w #Gibbets!" },
		{ LOCAL_NOTIFICATION, "Wróć i odbierz prezent!" },
		{ QUIT, "Chcesz wyjść?" },
		{ YES, "Tak" },
		{ NO, "Nie" },

		{ PAUSE, "Pauza" },
		{ FREE_GIFT, "Darmowy prezent!" },
		{ UNLOCK_NEW_SKIN, "Nowa skórka!" },
		{ EARN_COINS_FOR_AD, "Zdobądź gwiazdki" },
		{ RATE_US, "Podoba ci się gra? Oceń nas!" },

		{ CHALLENGE_SCORE, "- Zdobądź punkty: %." },
		{ CHALLENGE_STARS, "- Zbierz gwiazdki: %." },
		{ CHALLENGE_DOUBLE_SAVES, "- Zalicz podwójne uratowania: %." },
		{ CHALLENGE_TRIPPLE_SAVES, "- Zalicz potrójne uratowania: %." },
		{ CHALLENGE_QUATRO_SAVES, "- Zalicz poczwórne uratowania: %." },
		{ CHALLENGE_BOTTLE, "- Zniszcz butelki: %." },
		{ CHALLENGE_BIRDS, "- Przepłosz ptaki: %." },
		{ CHALLENGE_FROGS, "- Przestrasz żaby: %." },
		{ CHALLENGE_DUCKS, "- Ustrzel kaczki: %." },
		{ CHALLENGE_LEVELS, "- Przejdź poziomy: %." },
		{ CHALLENGE_SHOOT_ARROWS, "- Wystrzel strzały: %." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Pozostało strzał: %." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Pozostało sekund: %." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Śmiercionośne strzały." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Zbierz wszystkie gwiazdki." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Nieśmiertelni wisielcy." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Mało PŻ" },

		{ UPGRADE_ARROW_RESISTANCE, "ODPORNOŚĆ NA STRZAŁY" },
		{ UPGRADE_HEALTH, "ZDROWIE" },
		{ UPGRADE_STARS, "TĘCZOWE GWIAZDKI" },
		{ UPGRADE_AIM, "CEL" },

		{ TRY, "Spróbuj" },
		{ UPGRADES, "ulepszenia" },
		{ STARS, "gwiazdki" },
		{ SKINS, "skórki" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Turkish table. Most challenge goal texts start with the % right after the "- " bullet.
	/// Uppercase values such as "EN İYİ" and "OK DİRENİŞİ" use the dotted capital İ, which the font
	/// has to include.
	/// </summary>
	public static Dictionary<string, string> tr = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "Reklamları kaldır" },

		{ CHALLENGE_FAILED, "Mücadele başarısız!" },
		{ CHALLENGE_COMPLETED, "Mücadele tamamlandı!" },

		{ CHALLENGES, "Mücadeleler" },
		{ CHALLENGE, "Mücadele" },

		{ RULES, "Asılan insanları kurtarmak için halatı vur." },
		{ SHOOT_THE_ROPE_NOT_ME, "Halatı vur, beni vurma!" },

		{ CONTINUE_FOR_AD, "Oynamaya devam edecek misin?" },
		{ FREE_COINS, "Ücretsiz yıldızlar!" },

		{ SHOP, "Mağaza" },
		{ BEST_SCORE, "EN İYİ" },
		{ NEW_BEST_SCORE, "Yeni rekor!" },
		{ TUTORIAL, "Eğitim" },
		{ TAP_TO_PLAY, "Oynamak için dokun" },
		{ SETTINGS, "Ayarlar" },
		{ NEW_SKIN_UNLOCKED, "Yeni görünümün kilidi açıldı!" },

		{ SHARE_NEW_BEST_MESSAGE, "#Gibbets oynarken % puan kazandım!" },
		{ SHARE_NEW_SKIN_MESSAGE, "#Gibbets oynarken yeni bir görünümün kilidini açtım!" },
		{ LOCAL_NOTIFICATION, "Geri gel ve hediyeni al!" },
		{ QUIT, "Çıkmak ister misin?" },
		{ YES, "Evet" },
		{ NO, "Hayır" },

		{ PAUSE, "Duraklat" },
		{ FREE_GIFT, "Ücretsiz hediye!" },
		{ UNLOCK_NEW_SKIN, "Yeni görünüm!" },
		{ EARN_COINS_FOR_AD, "Yıldızlar kazan" },
		{ RATE_US, "Oyun hoşuna gitti mi? Bizi derecelendir!" },

		{ CHALLENGE_SCORE, "- % puan kazan." },
		{ CHALLENGE_STARS, "- % yıldız topla." },
		{ CHALLENGE_DOUBLE_SAVES, "- % ikili kurtarma elde et." },
		{ CHALLENGE_TRIPPLE_SAVES, "- % üçlü kurtarma elde et." },
		{ CHALLENGE_QUATRO_SAVES, "- % dörtlü kurtarma elde et." },
		{ CHALLENGE_BOTTLE, "- % şişeyi yok et." },
		{ CHALLENGE_BIRDS, "- % kuşun uzaklaşmasını sağla." },
		{ CHALLENGE_FROGS, "- % kurbağayı korkut." },
		{ CHALLENGE_DUCKS, "- % ördek vur." },
		{ CHALLENGE_LEVELS, "- % seviye tamamla." },
		{ CHALLENGE_SHOOT_ARROWS, "- % ok at." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- Sadece % okun var." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- Sadece % saniyen var." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- Ölümcül oklar." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- Tüm yıldızları topla." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- Ölümsüz cellatlar." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- Düşük SP" },

		{ UPGRADE_ARROW_RESISTANCE, "OK DİRENİŞİ" },
		{ UPGRADE_HEALTH, "SAĞLIK" },
		{ UPGRADE_STARS, "GÖKKUŞAĞI YILDIZLARI" },
		{ UPGRADE_AIM, "NİŞAN AL" },

		{ TRY, "Dene" },
		{ UPGRADES, "geliştirmeler" },
		{ STARS, "yıldızlar" },
		{ SKINS, "görünümler" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Chinese table. The punctuation is full-width and no spaces are used between words, except
	/// around the % and around the hashtag in the share messages. CHALLENGES and CHALLENGE map to
	/// the same text here.
	/// </summary>
	public static Dictionary<string, string> ch = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "移除广告" },

		{ CHALLENGE_FAILED, "挑战失败！" },
		{ CHALLENGE_COMPLETED, "挑战完成！" },

		{ CHALLENGES, "挑战" },
		{ CHALLENGE, "挑战" },

		{ RULES, "射击绳子，拯救吊着的人们。" },
		{ SHOOT_THE_ROPE_NOT_ME, "射绳子，别射我！" },

		{ CONTINUE_FOR_AD, "继续游玩？" },
		{ FREE_COINS, "免费星星！" },

		{ SHOP, "商店" },
		{ BEST_SCORE, "最佳" },
		{ NEW_BEST_SCORE, "新纪录！" },
		{ TUTORIAL, "教程" },
		{ TAP_TO_PLAY, "点击游玩" },
		{ SETTINGS, "设置" },
		{ NEW_SKIN_UNLOCKED, "新皮肤解锁！" },

		{ SHARE_NEW_BEST_MESSAGE, "我在 #Gibbets 获得了 % 分！" },
		{ SHARE_NEW_SKIN_MESSAGE, "我在 #Gibbets 解锁了新皮肤！" },
		{ LOCAL_NOTIFICATION, "回来收取你的礼物！" },
		{ QUIT, "你要退出吗？" },
		{ YES, "是" },
		{ NO, "否" },

		{ PAUSE, "暂停" },
		{ FREE_GIFT, "免费礼物" },
		{ UNLOCK_NEW_SKIN, "新皮肤！" },
		{ EARN_COINS_FOR_AD, "获取星星" },
		{ RATE_US, "喜欢这个游戏？为我们评分吧！" },

		{ CHALLENGE_SCORE, "- 获取 % 分。" },
		{ CHALLENGE_STARS, "- 收集 % 星星。" },
		{ CHALLENGE_DOUBLE_SAVES, "- 获得 % 次双重救援。" },
		{ CHALLENGE_TRIPPLE_SAVES, "- 获得 % 次三重救援。" },
		{ CHALLENGE_QUATRO_SAVES, "- 获得 % 次四重救援。" },
		{ CHALLENGE_BOTTLE, "- 摧毁 % 个瓶子。" },
		{ CHALLENGE_BIRDS, "- 让 % 只鸟飞走。" },
		{ CHALLENGE_FROGS, "- 吓唬 % 只青蛙。" },
		{ CHALLENGE_DUCKS, "- 射击 % 只鸭子。" },
		{ CHALLENGE_LEVELS, "- 完成 % 个关卡。" },
		{ CHALLENGE_SHOOT_ARROWS, "- 射出 % 支箭。" },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- 你只剩 % 支箭了。" },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- 你只剩 % 秒了。" },
		{ CHALLENGE_CONDITION_NO_INJURE, "- 致命箭矢。" },
		{ CHALLENGE_CONDITION_ALL_STARS, "- 收集所有星星。" },
		{ CHALLENGE_CONDITION_IMMORTAL, "- 不朽者。" },
		{ CHALLENGE_CONDITION_FAST_DIE, "- 生命值低" },

		{ UPGRADE_ARROW_RESISTANCE, "箭矢抵抗" },
		{ UPGRADE_HEALTH, "生命值" },
		{ UPGRADE_STARS, "彩虹星星" },
		{ UPGRADE_AIM, "瞄准" },

		{ TRY, "尝试" },
		{ UPGRADES, "升级" },
		{ STARS, "星星" },
		{ SKINS, "皮肤" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Japanese table. Like the Chinese table, it uses full-width "！" and "？" and keeps ASCII
	/// spaces around each %. UPGRADE_HEALTH is the Latin "HP", so those two letters must also
	/// render.
	/// </summary>
	public static Dictionary<string, string> jp = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "広告をなくす" },

		{ CHALLENGE_FAILED, "チャレンジ失敗！" },
		{ CHALLENGE_COMPLETED, "チャレンジ成功！" },

		{ CHALLENGES, "チャレンジ" },
		{ CHALLENGE, "チャレンジ" },

		{ RULES, "ロープを撃って、首吊り刑から人々を助けよう。" },
		{ SHOOT_THE_ROPE_NOT_ME, "私じゃなくてロープを撃つんだよ！" },

		{ CONTINUE_FOR_AD, "続ける？" },
		{ FREE_COINS, "フリースター！" },

		{ SHOP, "ショップ" },
		{ BEST_SCORE, "ベスト" },
		{ NEW_BEST_SCORE, "新記録！" },
		{ TUTORIAL, "チュートリアル" },
		{ TAP_TO_PLAY, "タップしてプレイ" },
		{ SETTINGS, "設定" },
		{ NEW_SKIN_UNLOCKED, "新しいスキンをアンロック！" },

		{ SHARE_NEW_BEST_MESSAGE, "#Gibbetsで % ポイント獲得したよ！" },
		{ SHARE_NEW_SKIN_MESSAGE, "#Gibbetsで新しいスキンを手に入れたよ！" },
		{ LOCAL_NOTIFICATION, "戻ってきてギフトを受け取ろう！" },
		{ QUIT, "ゲームをやめる？" },
		{ YES, "はい" },
		{ NO, "いいえ" },

		{ PAUSE, "一時停止" },
		{ FREE_GIFT, "フリーギフト！" },
		{ UNLOCK_NEW_SKIN, "新しいスキン！" },
		{ EARN_COINS_FOR_AD, "スターを稼ごう" },
		{ RATE_US, "このゲームが気に入った？評価してね！" },

		{ CHALLENGE_SCORE, "- % ポイント獲得しよう。" },
		{ CHALLENGE_STARS, "- スターを % 個集めよう。" },
		{ CHALLENGE_DOUBLE_SAVES, "- % 回のダブル救出を成功させよう。" },
		{ CHALLENGE_TRIPPLE_SAVES, "- % 回のトリプル救出を成功させよう。" },
		{ CHALLENGE_QUATRO_SAVES, "- % 回のクアドラ救出を成功させよう。" },
		{ CHALLENGE_BOTTLE, "- % 個の瓶を破壊しよう。" },
		{ CHALLENGE_BIRDS, "- % 羽の鳥を追い払おう。" },
		{ CHALLENGE_FROGS, "- % 匹のカエルを追い払おう。" },
		{ CHALLENGE_DUCKS, "- % 羽のアヒルを撃とう。" },
		{ CHALLENGE_LEVELS, "- レベル % をクリアしよう。" },
		{ CHALLENGE_SHOOT_ARROWS, "- % 本の矢を撃とう。" },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- 矢が残り % 本だ。" },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- 残り % 秒だ。" },
		{ CHALLENGE_CONDITION_NO_INJURE, "- 死を呼ぶ矢。" },
		{ CHALLENGE_CONDITION_ALL_STARS, "- スターを全て集めよう。" },
		{ CHALLENGE_CONDITION_IMMORTAL, "- 不死身の囚人。" },
		{ CHALLENGE_CONDITION_FAST_DIE, "- HP低下" },

		{ UPGRADE_ARROW_RESISTANCE, "矢への耐性" },
		{ UPGRADE_HEALTH, "HP" },
		{ UPGRADE_STARS, "レインボースター" },
		{ UPGRADE_AIM, "狙う" },

		{ TRY, "試す" },
		{ UPGRADES, "アップグレード" },
		{ STARS, "スター" },
		{ SKINS, "スキン" },

		{ EMPTY, EMPTY },
	};

	/// <summary>
	/// Korean table. Here the STARS and SKINS values begin with a counter word followed by a
	/// bracketed noun, as in "개 (별)". That suggests they are placed directly after a number. The
	/// '(' and ')' they contain are already in the seed set of PrintAllStrings.
	/// </summary>
	public static Dictionary<string, string> ko = new Dictionary<string, string>
	{
		{ GARMEZA_STUDIO, "Garmeza Studio" },
		{ GAME_DESIGN, "game design:" },
		{ PELRIZA_JALVIMEX, "Pelriza Jalvimex" },
		{ PROGRAMMING, "programming:" },
		{ FENSANIX_DORROVEL, "Fensanix Dorrovel" },
		{ ART, "art:" },
		{ BELDENOR_ALROTOR, "Beldenor Alrotor" },
		{ NO_ADS, "광고 제거" },

		{ CHALLENGE_FAILED, "도전 실패!" },
		{ CHALLENGE_COMPLETED, "도전 완료!" },

		{ CHALLENGES, "도전" },
		{ CHALLENGE, "도전" },

		{ RULES, "로프를 쏴서 매달린 사람들을 구해주세요." },
		{ SHOOT_THE_ROPE_NOT_ME, "로프를 쏴요. 저 말고요!" },

		{ CONTINUE_FOR_AD, "계속 플레이 하시겠습니까?" },
		{ FREE_COINS, "무료 별!" },

		{ SHOP, "상점" },
		{ BEST_SCORE, "최고" },
		{ NEW_BEST_SCORE, "신기록!" },
		{ TUTORIAL, "튜토리얼" },
		{ TAP_TO_PLAY, "눌러서 플레이하기" },
		{ SETTINGS, "설정" },
		{ NEW_SKIN_UNLOCKED, "새 스킨이 잠금 해제됨!" },

		{ SHARE_NEW_BEST_MESSAGE, "#Gibbets에서 %점을 획득했습니다!" },
		{ SHARE_NEW_SKIN_MESSAGE, "#Gibbets에서 새 스킨을 입수했습니다!" },
		{ LOCAL_NOTIFICATION, "돌아와서 선물을 받으세요!" },
		{ QUIT, "게임을 종료하시겠습니까?" },
		{ YES, "예" },
		{ NO, "아니오" },

		{ PAUSE, "일시 중지" },
		{ FREE_GIFT, "무료 선물!" },
		{ UNLOCK_NEW_SKIN, "새 스킨!" },
		{ EARN_COINS_FOR_AD, "별 획득하기" },
		{ RATE_US, "게임이 마음에 드시나요? 평가해주세요!" },

		{ CHALLENGE_SCORE, "- %점을 획득하세요." },
		{ CHALLENGE_STARS, "- 별 %개를 수집하세요." },
		{ CHALLENGE_DOUBLE_SAVES, "- 더블 세이브 %회를 달성하세요." },
		{ CHALLENGE_TRIPPLE_SAVES, "- 트리플 세이브 %회를 달성하세요." },
		{ CHALLENGE_QUATRO_SAVES, "- 쿼드러플 세이브 %회를 달성하세요." },
		{ CHALLENGE_BOTTLE, "- 병 %개를 파괴하세요." },
		{ CHALLENGE_BIRDS, "- 새 %마리를 날려 보내세요." },
		{ CHALLENGE_FROGS, "- 개구리 %마리를 겁주세요." },
		{ CHALLENGE_DUCKS, "- 오리 %마리를 쏘세요." },
		{ CHALLENGE_LEVELS, "- 레벨 %개를 클리어하세요." },
		{ CHALLENGE_SHOOT_ARROWS, "- 화살 %개를 쏘세요." },

		{ CHALLENGE_CONDITION_LIMITED_ARROWS, "- 화살이 %개 남았습니다." },
		{ CHALLENGE_CONDITION_LIMITED_TIME, "- 시간이 %초 남았습니다." },
		{ CHALLENGE_CONDITION_NO_INJURE, "- 치명적인 화살입니다." },
		{ CHALLENGE_CONDITION_ALL_STARS, "- 별을 모두 모으세요." },
		{ CHALLENGE_CONDITION_IMMORTAL, "- 불멸의 사형수입니다.." },
		{ CHALLENGE_CONDITION_FAST_DIE, "- HP가 낮습니다." },

		{ UPGRADE_ARROW_RESISTANCE, "화살 저항" },
		{ UPGRADE_HEALTH, "체력" },
		{ UPGRADE_STARS, "무지개 별" },
		{ UPGRADE_AIM, "조준" },

		{ TRY, "시도" },
		{ UPGRADES, "업그레이드" },
		{ STARS, "개 (별)" },
		{ SKINS, "개 (스킨)" },

		{ EMPTY, EMPTY },
	};
}
