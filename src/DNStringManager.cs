/*
 * Singleton lookup of UI strings in the dictionary for the device language. SelectLanguage chooses
 * it from Application.systemLanguage, with English as the fallback, and English is also used until
 * SelectLanguage runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DNStringManager {
  private static DNStringManager gInstance = new DNStringManager();
  public static Dictionary<string, string> curLangDict = Strings.eng;

	public static DNStringManager GetInstance()
	{
    return gInstance;
	}
	
	public void SelectLanguage()
	{
		switch(Application.systemLanguage)
		{
		case SystemLanguage.English:
			curLangDict = Strings.eng;
			break;
		case SystemLanguage.Portuguese:
			curLangDict = Strings.pt_br;
			break;
		case SystemLanguage.French:
			curLangDict = Strings.fr;
			break;
		case SystemLanguage.Spanish:
			curLangDict = Strings.es;
			break;
		case SystemLanguage.Russian:
			curLangDict = Strings.rus;
			break;
		case SystemLanguage.Polish:
			curLangDict = Strings.pl;
			break;
		case SystemLanguage.Turkish:
			curLangDict = Strings.tr;
			break;
		case SystemLanguage.German:
			curLangDict = Strings.de;
			break;
		case SystemLanguage.Italian:
			curLangDict = Strings.it;
			break;
	    case SystemLanguage.Japanese:
		  curLangDict = Strings.jp;
		  break;
      case SystemLanguage.Korean:
		  curLangDict = Strings.ko; 
		  break;
      case SystemLanguage.ChineseSimplified:
      case SystemLanguage.ChineseTraditional:
      case SystemLanguage.Chinese:
		  curLangDict = Strings.ch; 
		  break;
		default:
			curLangDict = Strings.eng;
			break;
		}

    // Runs after the switch, so a pt_BR locale selects Brazilian Portuguese whatever
    // systemLanguage reported.
    if (PreciseLocale.GetLanguageID() == "pt_BR") {
			curLangDict = Strings.pt_br;
		}
	}

  public string GetString(string string_id) {
    // An empty id returns a single space rather than an empty string.
    if (string_id == String.Empty) {
      return " ";
    }

    if (!curLangDict.ContainsKey(string_id)) {
      // A missing id comes back in brackets, so "play" with no entry shows as [play].
      return "[" + string_id + "]";
    }

    return curLangDict[string_id];
  }
}
