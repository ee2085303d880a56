/*
 * Fixed gameplay, rating, ad and banner tuning values, kept as static readonly fields so they are
 * read when the program runs.
 */
using UnityEngine;

public class OneburgerConfigConstants
{

    /// <summary>
    /// One in-game day lasts 90 seconds.
    /// </summary>
    public static readonly float MATCH_DAY_TIME_SEC = 90;
    public static readonly float MATCH_END_ORDER_DELAY_IN_SEC = 0.6f;
    public static readonly float MATCH_DELIVERY_ORDER_ANIME_TIME_IN_SEC = 1.5f;
    public static readonly int RATING_NUMBER_OF_MATCHES_NEEDED = 5;
    /// <summary>
    /// After the player chooses to be reminded later, the rating prompt waits 48 hours.
    /// </summary>
    public static readonly int RATING_TIME_HOURS_ON_REMIND_LATER = 48;
    /// <summary>
    /// 360 seconds is 6 minutes. OneburgerConfigDebug.getTimeBetweenInterstitialsSec returns this
    /// value unless its debug override replaces it with 15.
    /// </summary>
    public static readonly int TIME_BETWEEN_INTERSTITIAL_SEC = 360;
    public static readonly int MATCHES_BETWEEN_REWARDED_VIDEO = 3;
    public static readonly float MATCHE_FAST_TRANSFORM_SPEED = 0.2f;
    public static readonly float INGREDIENT_IMAGE_WIDTH_HEIGHT_PARAM = 2.22f;
    public static readonly int LITTLE_STORE_DAYS_WITHOUT_BANNER = 3;
    public static readonly int DAYS_WITHOUT_QUEST = 2;
    public static readonly int SHOP_MESSAGE_DAY = 2;
    /// <summary>
    /// The bonus target starts at 120. INCREMENTAL_BONUS_TARGET_VALUE gives 20 as the increment.
    /// </summary>
    public static readonly int INITIAL_BONUS_TARGET_VALUE = 120;
    public static readonly int INCREMENTAL_BONUS_TARGET_VALUE = 20;
    public static readonly int DAY_WITHOUT_BANNER_AFTER_REWARDED_VIDEO = 1;
    /// <summary>
    /// Banner-free days after an in-app purchase (10) are far more than the one day after a
    /// rewarded video.
    /// </summary>
    public static readonly int DAY_WITHOUT_BANNER_AFTER_BUY_IAP = 10;
    /// <summary>
    /// Meat cooked ahead of the order this many times shows the habit the transform tip teaches,
    /// so the tip is no longer needed.
    /// </summary>
    public static readonly int TRANSFORM_TIP_MAX_MEAT_COOKING_COUNT = 3;

}
