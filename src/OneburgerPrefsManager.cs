using System;
using UnityEngine;

/// <summary>
/// Player progress, counters and one-time message flags, all kept in PlayerPrefs. Per-store values
/// carry the StoreId in their key, for example "STORE_CURRENT_DAY_2".
/// </summary>
public class OneburgerPrefsManager
{
    public static readonly string STORE_CURRENT_DAY = "STORE_CURRENT_DAY_";
    public static readonly string BONUS_TARGET_VALUE = "BONUS_TARGET_VALUE_";
    public static readonly string ACHIEVEMENT_VALUE = "ACHIEVEMENT_VALUE_";
    public static readonly string DAYS_WITHOUT_BANNER = "DAYS_WITHOUT_BANNER";
    public static readonly string DAYS_AFTER_REWARDED_VIDEO = "DAYS_AFTER_REWARDED_VIDEO";
    public static readonly string BEST_DAY_EARNS = "BEST_DAY_EARNS";
    public static readonly string LAST_DAY_DELIVERY_COUNT = "LAST_DAY_DELIVERY_COUNT";
    public static readonly string LAST_DAY_ORDER_AVERAGE_PRICE = "LAST_DAY_ORDER_AVERAGE_PRICE";
    public static readonly string MATCHES_FINISHED = "MATCHES_FINISHED";
    public static readonly string DELIVERED_ORDERS = "DELIVERED_ORDERS";
    public static readonly string LAST_MATCH_DATE = "LAST_MATCH_DATE";
    public static readonly string TODAY_DAYS_COUNT = "TODAY_DAYS_COUNT";
    public static readonly string CONSECUTIVE_DATE_PLAY = "CONSECUTIVE_DATE_PLAY";
    public static readonly string SATURDAY_NIGHT_DAYS = "SATURDAY_NIGHT_DAYS";
    public static readonly string PENDING_UPLOAD_ACHIEVEMENTS = "PENDING_UPLOAD_ACHIEVEMENTS";
    public static readonly string SOUND_EFFECTS_ON = "SOUND_EFFECTS_ON";
    public static readonly string MUSIC_ON = "MUSIC_ON";
    public static readonly string FAST_TAP_USE_COUNT = "FAST_TAP_USE_COUNT";
    public static readonly string MEAT_COOKING_COUNT = "MEAT_COOKING_COUNT";
    public static readonly string TRANSFORM_TIP_SHOWED = "TRANSFORM_TIP_SHOWED";
    public static readonly string BONUS_TARGET_MSG_SHOWED = "BONUS_TARGET_MSG_SHOWED";
    public static readonly string FIRST_QUEST_MSG_SHOWED = "FIRST_QUEST_MSG_SHOWED";
    public static readonly string STORE_SCREEN_OPENED = "STORE_SCREEN_OPENED";
    public static readonly string FIRST_FRIES_FINISHED = "FIRST_FRIES_FINISHED";
    public static readonly string TRASH_MODE_USED = "TRASH_MODE_USED";
    public static readonly string NEED_TRASH_MODE_MSG_SHOWED = "NEED_TRASH_MODE_MSG_SHOWED";
    public static readonly string RATE_THE_GAME_ASKED_TICKS = "RATE_THE_GAME_ASKED_TICKS";
    public static readonly string REMIND_ME_LATER_COUNT = "REMIND_ME_LATER_COUNT";
    public static readonly string RATING_FINISHED = "RATING_FINISHED";

    /// <summary>
    /// Form of the last match date. The caller builds today's string with the same format and
    /// reads the day of month from character 6 on.
    /// </summary>
    const string DATE_FORMAT = "yyyyMMdd";

    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerPrefsManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
        // Debug switch: every saved value is dropped before anything reads it.
        if (OneburgerConfigDebug.is_DEBUG_CLEAR_ALL_PREF())
        {
            PlayerPrefs.DeleteAll();
        }
    }

    #region store days

    /// <summary>
    /// The day about to be played in that store, starting at 1.
    /// </summary>
    public int GetStoreCurrentDay(OneburgerStoreType store)
    {
        return PlayerPrefs.GetInt(STORE_CURRENT_DAY + store.StoreId, 1);
    }

    /// <summary>
    /// A finished day also spends one ad-free day and counts one more day since the last rewarded
    /// video; nothing else moves those two counters.
    /// </summary>
    public void IncrementStoreCurrentDay(OneburgerStoreType store)
    {
        PlayerPrefs.SetInt(STORE_CURRENT_DAY + store.StoreId, GetStoreCurrentDay(store) + 1);
        PlayerPrefs.SetInt(DAYS_WITHOUT_BANNER, Math.Max(GetDaysWithoutBanner() - 1, 0));
        PlayerPrefs.SetInt(DAYS_AFTER_REWARDED_VIDEO, getDaysAfterRewardedVideoCount() + 1);
    }

    /// <summary>
    /// Days finished in all stores, taken from the store day counters.
    /// </summary>
    public int GetTotalDaysPlayed()
    {
        int total = 0;
        foreach (OneburgerStoreType store in OneburgerStoreType.values)
        {
            total += GetStoreCurrentDay(store) - 1;
        }
        return total;
    }

    public int GetBonusTargetValue(OneburgerStoreType store)
    {
        return PlayerPrefs.GetInt(BONUS_TARGET_VALUE + store.StoreId, OneburgerConfigConstants.INITIAL_BONUS_TARGET_VALUE);
    }

    public void SetNextBonusTargetValue(OneburgerStoreType store)
    {
        PlayerPrefs.SetInt(BONUS_TARGET_VALUE + store.StoreId, GetBonusTargetValue(store) + OneburgerConfigConstants.INCREMENTAL_BONUS_TARGET_VALUE);
    }

    #endregion store days

    #region banner and rewarded video

    public int GetDaysWithoutBanner()
    {
        return PlayerPrefs.GetInt(DAYS_WITHOUT_BANNER, 0);
    }

    public void AddDaysWithoutBanner(int days)
    {
        PlayerPrefs.SetInt(DAYS_WITHOUT_BANNER, GetDaysWithoutBanner() + days);
    }

    public int getDaysAfterRewardedVideoCount()
    {
        return PlayerPrefs.GetInt(DAYS_AFTER_REWARDED_VIDEO, 0);
    }

    public void resetDaysAfterRewardedVideoCount()
    {
        PlayerPrefs.SetInt(DAYS_AFTER_REWARDED_VIDEO, 0);
    }

    #endregion banner and rewarded video

    #region match stats

    public int GetBestDayEarns()
    {
        return PlayerPrefs.GetInt(BEST_DAY_EARNS, 0);
    }

    public void SetNewBestDayEarns(int coins)
    {
        PlayerPrefs.SetInt(BEST_DAY_EARNS, coins);
    }

    public void SetLastDayDeliveryCount(int count)
    {
        PlayerPrefs.SetInt(LAST_DAY_DELIVERY_COUNT, count);
    }

    public void SetLastDayOrderAveragePrice(int coins)
    {
        PlayerPrefs.SetInt(LAST_DAY_ORDER_AVERAGE_PRICE, coins);
    }

    public int getNumberOfMatchesFinished()
    {
        return PlayerPrefs.GetInt(MATCHES_FINISHED, 0);
    }

    public void incrementNumberOfMatchesFinished()
    {
        PlayerPrefs.SetInt(MATCHES_FINISHED, getNumberOfMatchesFinished() + 1);
    }

    public int GetDeliveredOrdersCount()
    {
        return PlayerPrefs.GetInt(DELIVERED_ORDERS, 0);
    }

    public void IncrementDeliveredOrdersCount(int orders)
    {
        PlayerPrefs.SetInt(DELIVERED_ORDERS, GetDeliveredOrdersCount() + orders);
    }

    #endregion match stats

    #region dates

    /// <summary>
    /// Before the first match this is DateTime.MinValue's date ("00010101"), so it keeps the
    /// yyyyMMdd form and never equals a real day.
    /// </summary>
    public string getLastGameDateString()
    {
        return PlayerPrefs.GetString(LAST_MATCH_DATE, DateTime.MinValue.ToString(DATE_FORMAT));
    }

    /// <summary>
    /// Same date as the last match: one more match today. The next calendar day: one more day in
    /// a row. Any other date starts both counts again at 1.
    /// </summary>
    public void setLastMatchDate(DateTime date)
    {
        string lastDateStr = getLastGameDateString();
        string dateStr = date.ToString(DATE_FORMAT);
        if (dateStr == lastDateStr)
        {
            PlayerPrefs.SetInt(TODAY_DAYS_COUNT, getTodayDaysCount() + 1);
        }
        else
        {
            PlayerPrefs.SetInt(TODAY_DAYS_COUNT, 1);
            bool dayInRow = date.AddDays(-1).ToString(DATE_FORMAT) == lastDateStr;
            PlayerPrefs.SetInt(CONSECUTIVE_DATE_PLAY, dayInRow ? getConsecutiveDatePlay() + 1 : 1);
        }
        PlayerPrefs.SetString(LAST_MATCH_DATE, dateStr);
    }

    /// <summary>
    /// Matches finished on the date of the last match.
    /// </summary>
    public int getTodayDaysCount()
    {
        return PlayerPrefs.GetInt(TODAY_DAYS_COUNT, 0);
    }

    /// <summary>
    /// Calendar days in a row, up to the last match's date, with at least one match.
    /// </summary>
    public int getConsecutiveDatePlay()
    {
        return PlayerPrefs.GetInt(CONSECUTIVE_DATE_PLAY, 0);
    }

    public int getLastSaturdayNightDaysCount()
    {
        return PlayerPrefs.GetInt(SATURDAY_NIGHT_DAYS, 0);
    }

    public void incrementLastSaturdayNightDaysCount()
    {
        PlayerPrefs.SetInt(SATURDAY_NIGHT_DAYS, getLastSaturdayNightDaysCount() + 1);
    }

    public void resetLastSaturdayNightDaysCount()
    {
        PlayerPrefs.SetInt(SATURDAY_NIGHT_DAYS, 0);
    }

    #endregion dates

    #region achievements

    /// <summary>
    /// Keeps the best value per achievement and answers true only for a better one, so the
    /// caller reports each progress step once. The unlocked flag follows from the value and is
    /// not kept.
    /// </summary>
    public bool setAchievementUpdatedIfImproved(OneburgerAchievementType achievement, int value, bool unlocked)
    {
        if (value <= PlayerPrefs.GetInt(ACHIEVEMENT_VALUE + achievement.name, 0))
        {
            return false;
        }
        PlayerPrefs.SetInt(ACHIEVEMENT_VALUE + achievement.name, value);
        return true;
    }

    public bool isPendingUploadAchievements()
    {
        return PlayerPrefs.GetInt(PENDING_UPLOAD_ACHIEVEMENTS, 0) == 1;
    }

    public void setPendingUploadAchievements()
    {
        PlayerPrefs.SetInt(PENDING_UPLOAD_ACHIEVEMENTS, 1);
    }

    /// <summary>
    /// Called right before every achievement is reported again, so the kept values are dropped
    /// too: otherwise none of them counts as improved and nothing would be resent.
    /// </summary>
    public void resetPendingUploadAchievements()
    {
        PlayerPrefs.SetInt(PENDING_UPLOAD_ACHIEVEMENTS, 0);
        foreach (OneburgerAchievementType achievement in OneburgerAchievementType.values)
        {
            PlayerPrefs.DeleteKey(ACHIEVEMENT_VALUE + achievement.name);
        }
    }

    #endregion achievements

    #region sound

    /// <summary>
    /// Sound effects and music are on until the player switches them off.
    /// </summary>
    public bool isSoundEffectsOn()
    {
        return PlayerPrefs.GetInt(SOUND_EFFECTS_ON, 1) == 1;
    }

    public void setSoundEffectsOn(bool isOn)
    {
        PlayerPrefs.SetInt(SOUND_EFFECTS_ON, isOn ? 1 : 0);
        // The sound manager keeps the pref once read, so it is told to read it again.
        oneburgerGame.soundManager.isSoundPrefRead = false;
    }

    public bool isMusicOn()
    {
        return PlayerPrefs.GetInt(MUSIC_ON, 1) == 1;
    }

    public void setMusicOn(bool isOn)
    {
        PlayerPrefs.SetInt(MUSIC_ON, isOn ? 1 : 0);
    }

    #endregion sound

    #region tips and one-time messages

    public int GetFastTapUseCount()
    {
        return PlayerPrefs.GetInt(FAST_TAP_USE_COUNT, 0);
    }

    public void SetFastTapAsUsed()
    {
        PlayerPrefs.SetInt(FAST_TAP_USE_COUNT, GetFastTapUseCount() + 1);
    }

    /// <summary>
    /// Counts meat moved while the order's next layer is not ready meat, that is meat cooked ahead.
    /// </summary>
    public void IncrementeMeatCookingCount()
    {
        PlayerPrefs.SetInt(MEAT_COOKING_COUNT, PlayerPrefs.GetInt(MEAT_COOKING_COUNT, 0) + 1);
    }

    /// <summary>
    /// The tip teaches cooking meat ahead; a player who already did it
    /// TRANSFORM_TIP_MAX_MEAT_COOKING_COUNT times does not need it.
    /// </summary>
    public bool NeedToShowTranformTipMessage()
    {
        if (PlayerPrefs.GetInt(TRANSFORM_TIP_SHOWED, 0) == 1)
        {
            return false;
        }
        return PlayerPrefs.GetInt(MEAT_COOKING_COUNT, 0) < OneburgerConfigConstants.TRANSFORM_TIP_MAX_MEAT_COOKING_COUNT;
    }

    public void SetToNotShowTransformTipMessage()
    {
        PlayerPrefs.SetInt(TRANSFORM_TIP_SHOWED, 1);
    }

    public bool HasShowedBonusTargetMsg()
    {
        return PlayerPrefs.GetInt(BONUS_TARGET_MSG_SHOWED, 0) == 1;
    }

    public void SetToNotShowBonusTargetMessage()
    {
        PlayerPrefs.SetInt(BONUS_TARGET_MSG_SHOWED, 1);
    }

    public bool hasShowedFirstQuestMessage()
    {
        return PlayerPrefs.GetInt(FIRST_QUEST_MSG_SHOWED, 0) == 1;
    }

    public void SetFirstQuestMessageAsShowed()
    {
        PlayerPrefs.SetInt(FIRST_QUEST_MSG_SHOWED, 1);
    }

    public bool hasOpenedStoreScreen()
    {
        return PlayerPrefs.GetInt(STORE_SCREEN_OPENED, 0) == 1;
    }

    public void SetStoreScreenAsOpened()
    {
        PlayerPrefs.SetInt(STORE_SCREEN_OPENED, 1);
    }

    public bool hasFinishedFirstFries()
    {
        return PlayerPrefs.GetInt(FIRST_FRIES_FINISHED, 0) == 1;
    }

    public void setFirstFriesAsFinished()
    {
        PlayerPrefs.SetInt(FIRST_FRIES_FINISHED, 1);
    }

    public bool hasEnabledTrashModeBefore()
    {
        return PlayerPrefs.GetInt(TRASH_MODE_USED, 0) == 1;
    }

    public void setTrashModeAsUsed()
    {
        PlayerPrefs.SetInt(TRASH_MODE_USED, 1);
    }

    public bool hasShowedFirstTimeNeedTrashModeMsg()
    {
        return PlayerPrefs.GetInt(NEED_TRASH_MODE_MSG_SHOWED, 0) == 1;
    }

    public void setFirstTimeNeedTrashModeMsgAsShowed()
    {
        PlayerPrefs.SetInt(NEED_TRASH_MODE_MSG_SHOWED, 1);
    }

    #endregion tips and one-time messages

    #region rating

    /// <summary>
    /// Kept as DateTime ticks in a string, since PlayerPrefs holds no long.
    /// </summary>
    public void SetAskedRateTheGameNow()
    {
        PlayerPrefs.SetString(RATE_THE_GAME_ASKED_TICKS, DateTime.Now.Ticks.ToString());
    }

    /// <summary>
    /// Whole days since the last ask; 0 while the game was never asked for.
    /// </summary>
    public int GetDaysSinceLastRateTheGame()
    {
        if (!PlayerPrefs.HasKey(RATE_THE_GAME_ASKED_TICKS))
        {
            return 0;
        }
        DateTime asked = new DateTime(long.Parse(PlayerPrefs.GetString(RATE_THE_GAME_ASKED_TICKS)));
        return (int)(DateTime.Now - asked).TotalDays;
    }

    public int getRemindMeLaterCount()
    {
        return PlayerPrefs.GetInt(REMIND_ME_LATER_COUNT, 0);
    }

    public void incrementRemindMeLater()
    {
        PlayerPrefs.SetInt(REMIND_ME_LATER_COUNT, getRemindMeLaterCount() + 1);
    }

    public bool isRatingFinished()
    {
        return PlayerPrefs.GetInt(RATING_FINISHED, 0) == 1;
    }

    public void setRatingFinished(bool finished)
    {
        PlayerPrefs.SetInt(RATING_FINISHED, finished ? 1 : 0);
    }

    #endregion rating
}
