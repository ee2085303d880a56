/*
 * Debug switches that have effect only in debug builds. Each flag is a const bool. Each public
 * accessor returns false when Debug.isDebugBuild is false, so a release build ignores these flags
 * whatever they are set to. To turn an override on, set its const to true and make a debug or
 * editor build.
 */
using UnityEngine;


public class OneburgerConfigDebug
{

    private const bool DEBUG_FORCE_DEBUG_CONFIG_IN_PROD_VERSION = false;
    private const bool DEBUG_FORCE_SHOW_ALL_ELEMENTS = false;
    private const bool DEBUG_CLEAR_ALL_PREFS = false;
    private const bool DEBUG_FORCE_SHOW_RATING = false;
    private const bool DEBUG_SHOW_INTERSTITIAL_AD_EVERY_TIME = false;
    private const bool DEBUG_ADS_REMOVED = false;
    private const bool DEBUG_FORCE_SHOW_ADS = false;
    private const bool DEBUG_DISABLE_MUSIC = false;
    private const bool DEBUG_DISABLE_SOCIAL = false;
    private const bool DEBUG_SHOW_MAINMENU_RESET_DATA_BUTTON = false;
    private const bool DEBUG_CHEAT_MODE_INFINITE_MONEY = false;

    /// <summary>
    /// Unity's Debug.isDebugBuild is true in the Editor and in development builds.
    /// </summary>
    static bool IsDebugModeEnabled()
    {
        return Debug.isDebugBuild;
    }

    /// <summary>
    /// Every accessor below uses this same gate: false outside debug builds, otherwise the const.
    /// </summary>
    public static bool is_DEBUG_FORCE_SHOW_ALL_ELEMENTS()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_FORCE_SHOW_ALL_ELEMENTS;
    }

    public static bool is_DEBUG_CLEAR_ALL_PREF()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_CLEAR_ALL_PREFS;
    }

    public static bool is_DEBUG_FORCE_SHOW_RATING()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_FORCE_SHOW_RATING;
    }

    public static bool is_SHOW_INTERSTITIAL_AD_EVERY_TIME()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_SHOW_INTERSTITIAL_AD_EVERY_TIME;
    }

    /// <summary>
    /// Gives 15 seconds only when the interstitial debug flag passes its gate. Otherwise it gives
    /// the 360 seconds in OneburgerConfigConstants.
    /// </summary>
    public static int getTimeBetweenInterstitialsSec()
    {
        if (is_SHOW_INTERSTITIAL_AD_EVERY_TIME())
        {
            return 15;
        }
        return OneburgerConfigConstants.TIME_BETWEEN_INTERSTITIAL_SEC;
    }

    public static bool is_FORCE_REMOVE_ADS()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_ADS_REMOVED;
    }

    public static bool is_FORCE_SHOW_ADS()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_FORCE_SHOW_ADS;
    }

    /// <summary>
    /// SelectStoreSceneMaganer reads this twice: to hide both music buttons and to skip music setup
    /// and menu music.
    /// </summary>
    public static bool is_DISABLE_MUSIC()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_DISABLE_MUSIC;
    }

    public static bool is_DISABLE_SOCIAL()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_DISABLE_SOCIAL;
    }

    /// <summary>
    /// Controls whether the menu's reset-data button is shown.
    /// </summary>
    public static bool is_DEBUG_SHOW_MAINMENU_RESET_DATA_BUTTON()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_SHOW_MAINMENU_RESET_DATA_BUTTON;
    }

    /// <summary>
    /// HandleClickedCheatGiveMoney in the store selection scene grants coins only while this
    /// returns true.
    /// </summary>
    public static bool is_DEBUG_CHEAT_MODE_INFINITE_MONEY()
    {
        if (!OneburgerConfigDebug.IsDebugModeEnabled())
        {
            return false;
        }
        return DEBUG_CHEAT_MODE_INFINITE_MONEY;
    }

}
