/*
 * Keeps the player's progress and settings in a single lazily created instance, with every
 * persistent value held in a serializable GameInfo object. Load reads that object from a binary
 * file under Unity's persistent data path and subscribes to remote setting updates. Save writes it
 * back to the path Load set, so Load has to run before Save. The gift, rating, skin, challenge and
 * upgrade methods only change the in-memory object; of them, only OnRateClick and RemoveAds save
 * on their own. Some events are also reported to statistics and achievement managers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;


public class GameData
{
    /// <summary>
    /// Everything in this class is what Save writes and Load restores; the field initializers are a
    /// new player's starting values, which ResetAllData also returns to.
    /// </summary>
    [System.Serializable]
	class GameInfo
	{
        public bool haveAds = true;

		public bool soundOn = true;
		public int gameplaysBeforeGift;
        public bool needShowTutorial = true;
        public bool needShowRate = true;
        public int gameplaysBeforeShowRate = 20;
        /// <summary>
        /// Evaluated when the object is created, so a fresh or reset profile can get its first gift
        /// about 12 seconds later (0.2 minutes), once NeedShowGift's other checks pass.
        /// </summary>
        public DateTime nextGiftTime = System.DateTime.Now.Add(TimeSpan.FromMinutes(0.2));
        public DateTime lastShowGiftTime = System.DateTime.Now;
        /// <summary>
        /// Skin 0 is unlocked from the start.
        /// </summary>
        public List<int> unlockedSkinsIDs = new List<int>() { 0 };
        public List<int> challengesCompleted = new List<int>();
        public int upgradeArmor = 0;
        public int upgradeHealth = 0;
        public int upgradeAim = 0;
        public int upgradeRainbow = 0;

        public int highScore;
		public int coins;
        public int giftsTaken;
        public int gamesPlayed;
        public int currentSkin;
    }

	/// <summary>
	/// logoShowed and challengePlayed sit outside GameInfo, so they last only for the current run
	/// and are never saved.
	/// </summary>
	bool logoShowed;
	static GameData g_instance;
    string fileName;
    private bool challengePlayed;

    private GameData.GameInfo data = new GameData.GameInfo();

    public bool ChallengePlayed()
    {
        return challengePlayed;
    }

    public void OnPlayChallenge()
    {
        challengePlayed = true;
    }

    /// <summary>
    /// A newly created instance holds GameInfo defaults until Load replaces them.
    /// </summary>
    public static GameData GetInstance()
    {
        if(g_instance == null)
        {
            g_instance = new GameData();
        }

        return g_instance;
    }

    public bool IsLogoShowed()
    {
        return logoShowed;
    }

    public void LogoShowed()
    {
        logoShowed = true;
    }

    public int GetBestScore()
    {
        return data.highScore;
    }

    /// <summary>
    /// Negative amounts are allowed; the balance is clamped at zero, so adding -300 to 200 coins
    /// leaves 0.
    /// </summary>
    public void AddCoins(int amount)
    {
        data.coins += amount;

        if(data.coins < 0)
        {
            data.coins = 0;
        }
    }

    /// <summary>
    /// Sets fileName before anything else, which Save relies on. A missing file leaves the
    /// defaults, and a failed deserialization keeps the current data and only logs.
    /// LoadRemoteSettings runs after the try blocks, so it happens even when loading fails.
    /// </summary>
    public void Load()
    {
        try
        {
			fileName = Application.persistentDataPath + "/gibbets15.secret";

            if (System.IO.File.Exists(fileName))
            {
                BinaryFormatter bf = new BinaryFormatter();
                FileStream file = File.Open(fileName, FileMode.Open);
                
                try
                {
                    // Replaces the whole data object, so any values set before Load are discarded.
                    data = ((GameInfo)bf.Deserialize(file));
                }
                catch (Exception)
                {
                    Debug.LogError("data doesn't exist, load first");
                }


                file.Close();
            }
            else
            {
                Debug.Log("gamedata file doesn't exist");
            }
        }
        catch (Exception ex)
        {
            Debug.LogError("Load error: " + ex.Message);
        }

        LoadRemoteSettings();
    }


    public void Save()
    {
        try
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Create(fileName);

            bf.Serialize(file, data);
            file.Close();
        }
        catch (Exception ex)
        {
            Debug.LogError("Save Error: " + ex.Message);
        }
    }

	/// <summary>
	/// Вызывается когда закончилась партия
	/// </summary>
	/// <returns><c>true</c>, if played is ended, <c>false</c> otherwise.</returns>
	/// <param name="score">Score.</param>
	public bool OnEndEndlessGame(int score, int rounds)
	{
        // Counts one finished game toward the rating prompt and the games-played total, and keeps
        // the best score.
        lastTryRoundsResult = rounds;
        StatisticsManager.GetInstance().Report("event_end_game", score);
		// A score counts as a new record only when an earlier best exists. With a best of 0 and a
		// score of 15, the result is false and the best becomes 15.
		bool newRecord = score > data.highScore && data.highScore != 0;
		data.gameplaysBeforeShowRate--;
		data.highScore = Math.Max(score, data.highScore);
		data.gamesPlayed++;

		// Achievements receive score+1 rather than score.
		AchievementsManager.GetInstance().ReportScore(score+1);
        AchievementsManager.GetInstance().ReportAchievementAction(AchievementActions.CHANGE_SCORE, score+1);

		return newRecord;
    }

    public void OnEndChallengeGame(bool complete)
    {
        // Challenge games also count toward the rating prompt and games played, but leave the high
        // score untouched.
        StatisticsManager.GetInstance().Report("event_end_challenge", complete ? 1 : 0);
        data.gameplaysBeforeShowRate--;
        data.gamesPlayed++;
    }

    public int GetGameplays()
    {
        return data.gamesPlayed;
    }

	public int GetCoins()
	{
		return data.coins;
	}

	public void SetSound(bool sound_on)
	{
		data.soundOn = sound_on;
	}

	public bool IsSoundOn()
	{
		return data.soundOn;
	}

    public void SetCurrentSkin(int skin_id)
    {
        data.currentSkin = skin_id;
    }

    /// <summary>
    /// Пора показывать подарок
    /// </summary>
    public bool NeedShowGift()
    {
        // OnShowGift sets gameplaysBeforeGift to 2; while it is positive, the gift stays hidden
        // for 5 minutes after it was last shown.
        if (data.gameplaysBeforeGift > 0)
        {
            if ((DateTime.Now - data.lastShowGiftTime).TotalMinutes < 5)
            {
                return false;
            }
        }
        // Past that check, the gift is due once nextGiftTime has passed and more than one game has
        // been played.
        return (data.nextGiftTime - System.DateTime.Now).TotalSeconds <= 0 && data.gamesPlayed > 1;
    }

	/// <summary>
	/// Пора показывать просьбу ставить звезды на рейтинг
	/// </summary>
	public bool NeedShowRate()
	{
		// gameplaysBeforeShowRate drops by one per finished game, so from the starting 20 the
		// prompt is due after the 20th game. needShowRate set to false blocks it for good.
		return data.gameplaysBeforeShowRate <= 0 && data.needShowRate;
	}

	/// <summary>
	/// Показали просьбу о рейтинге (в следующий раз показать не скоро)
	/// </summary>
	public void OnShowRate()
	{
		// After the prompt is shown, 15 more games must end before it is due again.
		data.gameplaysBeforeShowRate = 15;
	}

	/// <summary>
	/// Нажали "нет, спасибо" на просьбу о рейтинге (вообще больше не просим)
	/// </summary>
	public void OnRateClick()
	{
		data.gameplaysBeforeShowRate = 30;
        data.needShowRate = false;

        // Saved at once so the refusal survives a restart.
        Save();
	}

	public int GetGiftsTaken()
	{
		return data.giftsTaken;
	}

    /// <summary>
    /// Сумма монет которую нужно отдать в подарке
    /// </summary>
    public int GetGiftValue()
    {
		if(data.giftsTaken == 0)
		{
			return 200;
		}

		// Random.Range with integer bounds 0 and 2 returns 0 or 1, so every gift after the first
		// is worth 80 or 100 coins.
		return (int)(80 + 0.1f * UnityEngine.Random.Range(0, 2) * 200);
    }

    /// <summary>
    /// Подарок был полуен
    /// </summary>
    public void OnGiveGift()
    {
        // The cooldown grows with each gift taken: 5 minutes after the first, 30 after the second,
        // 6 hours after every later one.
        data.giftsTaken++;

		if(data.giftsTaken == 1)
		{
			data.nextGiftTime = DateTime.Now.Add(TimeSpan.FromMinutes(5));
		}
		else if(data.giftsTaken == 2)
		{
			data.nextGiftTime = DateTime.Now.Add(TimeSpan.FromMinutes(30));
		}
		else
		{
			data.nextGiftTime = DateTime.Now.Add(TimeSpan.FromHours(6));
		}
    }

    public bool NeedShowTutorial()
    {
        return data.needShowTutorial;
    }

    public void SetNeedShowTutorial()
    {
        data.needShowTutorial = true;
    }

    public void OnTutorialShowed()
    {
        data.needShowTutorial = false;
    }

    public void OnShowGift()
    {
        data.gameplaysBeforeGift = 2;
        data.lastShowGiftTime = System.DateTime.Now;
    }

    public TimeSpan GetGiftTime()
    {
        // Time left until the next gift; an overdue gift reports zero rather than a negative span.
        TimeSpan value = data.nextGiftTime - System.DateTime.Now;

        if(value.TotalSeconds <= 0)
        {
            return TimeSpan.Zero;
        }
        
        return value;
    }

    public bool IsSkinUnlocked(int id)
    {
        return data.unlockedSkinsIDs.Contains(id);
    }

    public int TotalSkinsCount()
    {
        // Skin IDs therefore run from 0 to 20; GetRandomSkinID and IsCurrentSkinInFirstHalf derive
        // their ranges from this count.
        return 21;
    }

    /// <summary>
    /// Разблокировать новый
    /// </summary>
    public void UnlockNewSkin(int skin_id)
    {
        // No duplicate check: unlocking an owned ID again adds a second entry and raises the count
        // sent to achievements.
        data.unlockedSkinsIDs.Add(skin_id);

        AchievementsManager.GetInstance().ReportAchievementAction(AchievementActions.UNLOCK_CHARACTER, data.unlockedSkinsIDs.Count);
        StatisticsManager.GetInstance().Report("event_unlock_skin");
    }

    public int GetCurrentSkinID()
    {
        return data.currentSkin;
    }

    public bool IsCurrentSkinInFirstHalf()
    {
        // Integer division gives 21 / 2 = 10, so skins 0 to 9 count as the first half.
        return data.currentSkin < TotalSkinsCount() / 2;
    }

    /// <summary>
    /// Дает ID еще не открытого скина, или -1, если все скины открыты.
    /// </summary>
    /// <returns></returns>
    public int GetRandomSkinID()
    {
        // Collects every ID from 0 to 20 missing from the unlocked list, then lets Utils.AnyOf
        // pick one. The -1 result for an empty list is what HasLockedSkins tests for.
        List<int> forUnlock = new List<int>();
        for (int i = 0, cnt = TotalSkinsCount(); i < cnt; i++)
        {
            if (!IsSkinUnlocked(i)) forUnlock.Add(i);
        }

        if (forUnlock.Count > 0)
        {
            return Utils.AnyOf(forUnlock);
        }

        return -1;
    }

    public bool HasLockedSkins()
    {
        return GetRandomSkinID() != -1;
    }

    public int GetChallengesCompleted()
    {
        return data.challengesCompleted.Count;
    }

    public void CompleteChallenge(int challenge_id)
    {
        StatisticsManager.GetInstance().Report("event_complete_challenge", challenge_id);
        // Statistics receive a report on every call, but each ID is stored only once, so
        // GetChallengesCompleted counts distinct challenges.
        if(!data.challengesCompleted.Contains(challenge_id))
        {
            data.challengesCompleted.Add(challenge_id);
        }
    }

    public bool IsChallengeCompleted(int challenge_id)
    {
        return data.challengesCompleted.Contains(challenge_id);
    }

    private void LoadRemoteSettings()
    {
        // Only subscribes here; the Constants change later, when Unity raises
        // RemoteSettings.Updated.
        RemoteSettings.Updated += RemoteSettingsUpdated;
    }

    private int difficulty;
    private void RemoteSettingsUpdated()
    {
        // difficulty falls back to 0 when the key is absent. The Constants below fall back to
        // their current values instead, so a missing key leaves them unchanged.
        difficulty = RemoteSettings.GetInt("difficulty", 0);

        Constants.INTERSTITIALS_FREQUENCY = RemoteSettings.GetInt("INTERSTITIALS_FREQUENCY", Constants.INTERSTITIALS_FREQUENCY);
        Constants.ROUNDS_BETWEEN_RESURRECTIONS = RemoteSettings.GetInt("ROUNDS_BETWEEN_RESURRECTIONS", Constants.ROUNDS_BETWEEN_RESURRECTIONS);
        Constants.SCORE_TO_OFFER_RESURRECTION = RemoteSettings.GetInt("SCORE_TO_OFFER_RESURRECTION", Constants.SCORE_TO_OFFER_RESURRECTION);
    }

    public bool IsChallengeLocked(int num)
    {
        // Challenge 0 is never locked. Any other challenge opens only when every lower-numbered
        // one is completed: challenge 3 stays locked until 0, 1 and 2 are all in the completed
        // list.
        if(num == 0)
        {
            return false;
        }

        for(int i=0; i<num; i++)
        {
            if(!IsChallengeCompleted(i))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Вычислить цену следующей прокачки
    /// </summary>
    public int GetNextArmorUpgradePrice()
    {
        // Levels 0 to 3 map to prices 200, 500, 900 and 1500; at level 4 the price is -1, meaning
        // fully upgraded. The Aim, Health and Rainbow price methods follow the same rule.
        if (data.upgradeArmor >= upgradePrices.Length)
        {
            return -1;
        }

        return upgradePrices[data.upgradeArmor];
    }

    /// <summary>
    /// Сделать закупку. //< Пока не провалидировали, Уменьшает деньги на цену следующей прокачки и устанавливает следующий уровень
    /// </summary>
    public void BuyArmorUpgrade()
    {
        // Subtracts the price directly instead of going through AddCoins, so the caller has to
        // make sure the price is not -1 and the coins cover it.
        data.coins -= GetNextArmorUpgradePrice();
        data.upgradeArmor++;

        StatisticsManager.GetInstance().Report("event_buy_armor_upgrade", data.upgradeArmor);
    }

    public int GetArmorUpgradeLevel()
    {
        return data.upgradeArmor;
    }

    /// <summary>
    /// Эффективность сопротивления (не может быть 0, от 0 до 1)
    /// </summary>
    /// <returns>The resistance coeff.</returns>
    public float GetArmorCoeff()
    {
        // The armor level picks a multiplier for arrow damage. At level 2, a hit of 0.4 becomes
        // 0.4 × 0.88 = 0.352.
        float[] values = { 1,0.94f,0.88f,0.82f,0.76f};

        return values[data.upgradeArmor];
    }

    /// <summary>
    /// Вычислить цену следующей прокачки
    /// </summary>
    public int GetNextAimUpgradePrice()
    {
        if (data.upgradeAim >= upgradePrices.Length)
        {
            return -1;
        }

        return upgradePrices[data.upgradeAim];
    }

    /// <summary>
    /// Сделать закупку. //< Пока не провалидировали, Уменьшает деньги на цену следующей прокачки и устанавливает следующий уровень
    /// </summary>
    public void BuyAimUpgrade()
    {
        // Same purchase rule as armor, applied to the aim level.
        data.coins -= GetNextAimUpgradePrice();
        data.upgradeAim++;

        StatisticsManager.GetInstance().Report("event_buy_aim_upgrade", data.upgradeAim);
    }

    public int GetAimUpgradeLevel()
    {
        return data.upgradeAim;
    }

    /// <summary>
    /// Вычислить цену следующей прокачки
    /// </summary>
    public int GetNextHealthUpgradePrice()
    {
        if (data.upgradeHealth >= upgradePrices.Length)
        {
            return -1;
        }

        return upgradePrices[data.upgradeHealth];
    }

    /// <summary>
    /// Сделать закупку. //< Пока не провалидировали, Уменьшает деньги на цену следующей прокачки и устанавливает следующий уровень
    /// </summary>
    public void BuyHealthUpgrade()
    {
        data.coins -= GetNextHealthUpgradePrice();
        data.upgradeHealth++;

        StatisticsManager.GetInstance().Report("event_buy_health_upgrade", data.upgradeHealth);
    }

    public int GetHealthUpgradeLevel()
    {
        return data.upgradeHealth;
    }

    /// <summary>
    /// Эффективность здоровья (не может быть 0, от 0 до N)
    /// </summary>
    /// <returns>The resistance coeff.</returns>
    public float GetHealthCoeff()
    {
        // Health levels 0 to 4 map to 1 through 1.2 in steps of 0.05.
        float[] values = { 1, 1.05f, 1.1f, 1.15f, 1.2f };

        return values[data.upgradeHealth];
    }

    /// <summary>
    /// Вычислить цену следующей прокачки
    /// </summary>
    public int GetNextRainbowUpgradePrice()
    {
        if (data.upgradeRainbow >= upgradePrices.Length)
        {
            return -1;
        }

        return upgradePrices[data.upgradeRainbow];
    }

    /// <summary>
    /// Сделать закупку. //< Пока не провалидировали, Уменьшает деньги на цену следующей прокачки и устанавливает следующий уровень
    /// </summary>
    public void BuyRainbowUpgrade()
    {
        data.coins -= GetNextRainbowUpgradePrice();
        data.upgradeRainbow++;

        StatisticsManager.GetInstance().Report("event_buy_star_upgrade", data.upgradeRainbow);
    }

    public int GetRainbowUpgradeLevel()
    {
        return data.upgradeRainbow;
    }

    /// <summary>
    /// Эффективность скорости бонуса (не может быть 0, от 0 до N)
    /// </summary>
    /// <returns>The resistance coeff.</returns>
    public float GetRainbowUpgradeCoeff()
    {
        float[] values = { 1, 1.10f, 1.20f, 1.30f, 1.40f };

        // Clamped to the table's range, so any level above 4 still gives 1.40.
        return values[Mathf.Clamp(data.upgradeRainbow, 0, values.Length-1)];
    }


    /// <summary>
    /// Shared by all four upgrade lines; its length of 4 sets each line's maximum level.
    /// </summary>
    int[] upgradePrices = new int[] { 200, 500, 900, 1500};

    public void ResetAllData()
    {
        // Builds a fresh GameInfo, which restarts the gift timer and skin list from the defaults;
        // nothing reaches disk until Save.
        data = new GameInfo();
    }

    /// <summary>
    /// Written by OnEndEndlessGame; it stays -1 until the first endless game ends.
    /// </summary>
    int lastTryRoundsResult = -1;

    public bool HasUpgradeToUnlock()
    {
        // True when at least one line has a next level the current coins can pay for. The >= 0
        // checks skip maxed lines, whose -1 price any balance would otherwise cover.
        return (GetNextArmorUpgradePrice() >= 0 && data.coins >= GetNextArmorUpgradePrice()) ||
            (GetNextAimUpgradePrice() >= 0 && data.coins >= GetNextAimUpgradePrice()) ||
            (GetNextHealthUpgradePrice() >= 0 && data.coins >= GetNextHealthUpgradePrice()) ||
            (GetNextRainbowUpgradePrice() >= 0 && data.coins >= GetNextRainbowUpgradePrice());
    }

    public bool HaveAds()
    {
        return data.haveAds;
    }

    public void RemoveAds()
    {
        // Clears the flag, tells the ad manager, and saves at once so ads stay off after a
        // restart.
        data.haveAds = false;
        AdsManger.GetInstance().RemoveAds();
        Save();
    }

}
