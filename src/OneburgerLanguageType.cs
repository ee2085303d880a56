/*
 * Defines the supported languages as enum-like instances, each with a code, a display name, an
 * ordinal and an enabled flag. Callers resolve a language either from a stored code or from the
 * device's system language. Neither path ever returns a disabled language.
 */
using System;
using UnityEngine;

public class OneburgerLanguageType {
    public readonly string LangCode;
    public readonly string LanguageName;
    /// <summary>
    /// Matches each entry's index in values.
    /// </summary>
    public readonly int Ordinal;
    public readonly bool Enabled;
    
    private OneburgerLanguageType(string langCode, string languageName, int ordinal, bool enabled) {
        LangCode = langCode;
        LanguageName = languageName;
        Ordinal = ordinal;
        Enabled = enabled;
    }

    public static readonly OneburgerLanguageType EN = new OneburgerLanguageType("EN", "English", 0, true);
    public static readonly OneburgerLanguageType ES = new OneburgerLanguageType("ES", "Español", 1, true);
    public static readonly OneburgerLanguageType PT = new OneburgerLanguageType("PT", "Português", 2, true);
    public static readonly OneburgerLanguageType FR = new OneburgerLanguageType("FR", "Français", 3, false);
    public static readonly OneburgerLanguageType DE = new OneburgerLanguageType("DE", "Deutsch", 4, false);
    public static readonly OneburgerLanguageType[] values = { EN, ES, PT, FR, DE };

    /// <summary>
    /// Case-sensitive match on LangCode that skips disabled entries, so fromName("FR") returns null
    /// while FR is disabled.
    /// </summary>
    public static OneburgerLanguageType fromName(string elemName){
		for(int i = 0; i < values.Length; i++)
		{
			if(values[i].LangCode.Equals(elemName) && values[i].Enabled){
				return values[i];
			}		
		}
		return null;
	}

    /// <summary>
    /// Falls back to EN for unlisted or disabled system languages; with FR and DE disabled, only
    /// PT, ES or EN can come back.
    /// </summary>
    public static OneburgerLanguageType GetDeviceLang(){
		if(Application.systemLanguage == SystemLanguage.Portuguese && PT.Enabled){
			return PT;
		}
		if(Application.systemLanguage == SystemLanguage.German && DE.Enabled){
			return DE;
		}
		if(Application.systemLanguage == SystemLanguage.French && FR.Enabled){
			return FR;
		}
		if(Application.systemLanguage == SystemLanguage.Spanish && ES.Enabled){
			return ES;
		}
		return EN;
	}
}
