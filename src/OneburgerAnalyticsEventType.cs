using UnityEngine;

/*
 * 
 * Event list to log with Google Analytics
 * 
 */

public enum OneburgerAnalyticsEventType
{
    /// <summary>
    /// Appending keeps existing int values. Inserting shifts every later entry.
    /// </summary>
    SCREEN_MAP, // map_screen
    OPEN_MATCH_STORE, // matchX
    SCREEN_MATCH_IDLE_MODE, //idle mode
    SCREEN_MATCH_PLAY_MODE, //play mode
    SCREEN_MATCH_SHOP_MODE, //shop mode
    SCREEN_MATCH_END_DAY_MODE, //end of day
    SHOW_MATCH_END_PANEL, //end panel with rating, remind button, btn home
    SHOW_RATE_GAME, //show rate game pops up
    ACCEPT_RATE_GAME, // accepted to rate the game
    REFUSE_RATE_GAME, // closed the panel or nah
    FIRST_TIME_TRASHMODE_ON_MESSAGE, // player needed to remove more ingredients
    FIRST_TIME_NEED_TRASHMODE_MESSAGE,
    UPDATE_DAYS_COUNT,
    REWARDED_VIDEO_STARTED,
    REWARDED_VIDEO_FINISHED_REWARD,
    SHOW_INTERSTITIAL,
    BUY_COINS_PACK,
    BUY_MAJOR_UPGRADE,
    UPDATE_COINS_COUNT,
    BUY_UPGRADE_ELEMENT,
    BUY_ACQUISITION_ELEMENT
}
