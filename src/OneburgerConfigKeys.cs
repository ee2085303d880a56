/*
 * App store choice, ad unit ids for Android and iOS, and the save server location, all as static
 * readonly values.
 */
using UnityEngine;


public class OneburgerConfigKeys
{

    /// <summary>
    /// Names which Android store this build targets, using AppStoreType.
    /// </summary>
    public static readonly AppStoreType CURRENT_ANDROID_STORE = AppStoreType.STORE_GOOGLE_PLAY;

    public static readonly string ITUNES_APP_ID = string.Empty;

    /// <summary>
    /// The two banner entries are separate fields for the 320x50 and 728x90 sizes, so each size can
    /// take its own id.
    /// </summary>
    public static readonly string ADMOB_ANDROID_BANNER_320x50 = "YOUR_ADMOB_ANDROID_BANNER_ID";
    public static readonly string ADMOB_ANDROID_BANNER_728x90 = "YOUR_ADMOB_ANDROID_BANNER_ID";
    public static readonly string ADMOB_ANDROID_INTERSTITIAL_KEY = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
    public static readonly string ADMOB_ANDROID_REWARDED_VIDEO = "YOUR_ADMOB_ANDROID_REWARDED_VIDEO_ID";

    public static readonly string ADMOB_IOS_BANNER_KEY = string.Empty;
    public static readonly string ADMOB_IOS_INTERSTITIAL_KEY = string.Empty;
    public static readonly string ADMOB_IOS_REWARDED_VIDEO = string.Empty;

    /// <summary>
    /// Save-game server that takes the save and score commands. It points at this machine.
    /// </summary>
    public static readonly string SAVE_SERVER_URL = "http://127.0.0.1:47315/";

}
