/*
 * Connects the game to Google Play Games through Unity's Social API and turns stored play
 * statistics into achievement progress. Start signs the player in, and a successful sign-in loads
 * and caches the server's achievement list. Reports can only be sent once that list is cached.
 * Each update method turns a count into a percentage capped at 100 and sends it only when the
 * prefs manager accepts the value. A report that cannot be sent (not signed in, list not loaded,
 * unknown id, failed upload) raises a pending flag in prefs, and the next achievement load replays
 * every achievement from the stored statistics.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class OneburgerSocialManager : MonoBehaviour
{
    private OneburgerGameManager oneburgerGame;
    /// <summary>
    /// Filled only when the achievement load returns a non-empty list; while null, every report
    /// fails validation and is marked pending.
    /// </summary>
    private IAchievement[] oneburgerAchievements;

    private const bool isSocialEnabled = true;

    /// <summary>
    /// Set once a sign-in attempt has finished, whether it succeeded or not.
    /// </summary>
    public bool hasTriedToLog = false;
    private bool isAuthenticating = false;

    private void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        
        Authenticate();
    }

    #region GENERIC

    public bool IsSocialEnabled()
    {
        // Social features count as enabled unless the debug configuration turns them off.
        return !OneburgerConfigDebug.is_DISABLE_SOCIAL();
    }

    public void Authenticate()
    {
        // Cleared in ProcessAuthentication, so IsAuthenticating is true only while the sign-in
        // callback is outstanding.
        isAuthenticating = true;
        
        if (Debug.isDebugBuild)
        {
            // Enable debugging output (recommended)
            PlayGamesPlatform.DebugLogEnabled = true;
        }
        
        // Activating the Play Games platform routes the Social calls below to it, so it must come
        // before Social.localUser is used.
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(ProcessAuthentication);
    }

    /// <summary>
    /// Callback for the sign-in attempt started in Authenticate.
    /// </summary>
    private void ProcessAuthentication(bool success)
    {
        isAuthenticating = false;
        hasTriedToLog = true;
        
        if (success)
        {
            Debug.Log("SOCIAL - Authenticated, checking achievements");
            
            // Request loaded achievements, and register a callback for processing them
            Social.LoadAchievements(ProcessLoadedAchievements);
        }
        else {
            Debug.Log("SOCIAL - Failed to authenticate");
        }
        
        // Runs after success and failure alike, so the game refreshes its social status either
        // way.
        SetStatusUpdateAsPending();
    }
    
    public bool IsAuthenticating()
    {
        return isAuthenticating;
    }
    
    public void SetStatusUpdateAsPending()
    {
        oneburgerGame.socialStatusUpdatePending = true;
    }
    
    private void ProcessLoadedAchievements (IAchievement[] achievements)
    {
        // An empty list leaves the cache unchanged, so later reports keep failing validation and
        // stay pending.
        if (achievements.Length == 0)
        {
            Debug.Log("SOCIAL - Error: no achievements found");
        }
        else {
            Debug.Log("SOCIAL - Got " + achievements.Length + " achievements");

            oneburgerAchievements = achievements;
            
            // Replays any progress that was queued while achievements were unavailable.
            ReportAllAchievementProgress();
        }
    }
    
    public bool isOnline()
    {
        return Social.localUser.authenticated;
    }
    
    public bool HasSignOutOption()
    {
        return true;
    }
    
    public void SignOut()
    {
        PlayGamesPlatform.Instance.SignOut();
        
        // Invoke finds the method by its name string, so renaming SetStatusUpdateAsPending would
        // stop this delayed refresh without a compile error.
        Invoke("SetStatusUpdateAsPending", 0.5f);
    }
    
    public void ShowAchievementUIScreen()
    {
            Social.ShowAchievementsUI();
    }
    
    #endregion
    
    #region REPORT ACHIEVEMENTS
    
    /// <summary>
    /// Sends one achievement's progress, 0 to 100, or marks achievements as pending upload when it
    /// cannot be sent now.
    /// </summary>
    private void ReportAchievementProgress(OneburgerAchievementType achievType, int progress)
    {
        Debug.Log("AchievID: " + achievType.GetAchievementId());
        
        // Not signed in: nothing is sent, and the pending flag makes the next successful
        // achievement load replay everything.
        if (Social.localUser.authenticated == false)
        {
            Debug.Log("Not Logged - Failed to report achievement");
            
            oneburgerGame.prefsManager.setPendingUploadAchievements();
            return;
        }

        // An achievement missing from the cached list is deferred the same way as a signed-out
        // player.
        if (IsValidAchievment(achievType) == false)
        {
            oneburgerGame.prefsManager.setPendingUploadAchievements();
            return;
        }

        Debug.Log("SOCIAL - Report Achievement: " + achievType.name + " [" + progress + "]");
        
        // The callback runs later; a failed upload raises the pending flag again so the progress
        // is retried on the next load.
        Social.ReportProgress(achievType.GetAchievementId(), progress, (result) =>
        {
            if (result)
            {
                Debug.Log("Successfully reported achievement progress");
            }
            else
            {
                Debug.Log("Failed to report achievement");
                oneburgerGame.prefsManager.setPendingUploadAchievements();
            }
            
        });
    }

    /// <summary>
    /// Linear search of the cached list by id; returns false when the list is not loaded or the id
    /// is not in it.
    /// </summary>
    private bool IsValidAchievment(OneburgerAchievementType achievType)
    {
        if (oneburgerAchievements == null)
        {
            Debug.Log("Achievements not loaded");
            return false;
        }

        foreach (IAchievement achievment in oneburgerAchievements)
        {
            if (achievment.id.Equals(achievType.GetAchievementId()))
            {
                return true;
            }
        }
        
        Debug.Log("Achievement dont exist: " + achievType.name);  // dont exist in achievments array
        return false;
    }

    private void ReportAllAchievementProgress()
    {
        // Nothing is replayed unless an earlier report failed or was deferred.
        if (oneburgerGame.prefsManager.isPendingUploadAchievements() == false)
        {
            return;
        }
        // The flag is cleared before reporting, so any report below that fails sets it again and
        // its retry is not lost.
        oneburgerGame.prefsManager.resetPendingUploadAchievements();
        
        Debug.Log("ReportAllAchievementProgress");
        // Each call recomputes progress from stored statistics, and only values the prefs manager
        // accepts are sent.
        oneburgerGame.socialManager.updateAchievementDaysPlayed(oneburgerGame.prefsManager.GetTotalDaysPlayed());
        oneburgerGame.socialManager.updateAchievementOrdersDelivered(oneburgerGame.prefsManager.GetDeliveredOrdersCount());
        oneburgerGame.socialManager.updateAchievementWorker(oneburgerGame.prefsManager.getConsecutiveDatePlay());
        oneburgerGame.socialManager.updateAchievementAddict(oneburgerGame.prefsManager.getTodayDaysCount());
        oneburgerGame.socialManager.updateAchievementWorkaholic(oneburgerGame.prefsManager.getLastSaturdayNightDaysCount());
        
        // Stores that are not available are skipped; each available store gets its best-shop
        // progress, and each one except LITTLE_STORE also gets its new-shop achievement.
        foreach (OneburgerStoreType t in OneburgerStoreType.values)
        {
            if (oneburgerGame.storeManager.IsAvailableStore(t) == false)
            {
                continue;
            }
            
        
            updateAchievementBestShop(t);

            if (t == OneburgerStoreType.LITTLE_STORE)
            {
                continue;
            }
            
            updateAchievementBuyNewShop(t);
        }
    }
    
    #endregion
    
    
    #region UPDATE ACHIEVEMENTS
    
    /// <summary>
    /// Progress is days played as a percentage of each target, with integer division; e.g. 37 days
    /// gives 3700 capped to 100 for BUSINESSMAN, 37 for the 100-day achievement and 3700 / 500 = 7
    /// for the 500-day one.
    /// </summary>
    public void updateAchievementDaysPlayed(int currentDayCount)
    {
        bool businessManUnlock = currentDayCount >= 1;
        bool achiev100Unlock = currentDayCount >= 100;
        bool achiev500Unlock = currentDayCount >= 500;
        
        int businessManValue = 100 * (currentDayCount) / 1;
        int achiev100Value = 100 * (currentDayCount) / 100;
        int achiev500Value = 100 * (currentDayCount) / 500;
        
        // Sent only when the prefs manager accepts the value, so repeated calls with the same
        // count send nothing.
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.BUSINESSMAN, Mathf.Min(businessManValue, 100), businessManUnlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.BUSINESSMAN, Mathf.Min(businessManValue, 100));
        }
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.DAYS_OVERALL_100, Mathf.Min(achiev100Value, 100), achiev100Unlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.DAYS_OVERALL_100, Mathf.Min(achiev100Value, 100));
        }
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.DAYS_OVERALL_500, Mathf.Min(achiev500Value, 100), achiev500Unlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.DAYS_OVERALL_500, Mathf.Min(achiev500Value, 100));
        }
    }
    
    /// <summary>
    /// Same scheme with targets of 50 and 500 orders; e.g. 120 orders gives 240 capped to 100, and
    /// 24.
    /// </summary>
    public void updateAchievementOrdersDelivered(int currentOrderCount)
    {
        bool achiev50Unlock = currentOrderCount >= 50;
        bool achiev500Unlock = currentOrderCount >= 500;
        
        int achiev50Value = 100 * (currentOrderCount) / 50;
        int achiev500Value = 100 * (currentOrderCount) / 500;
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.ORDERS_OVERALL_50, Mathf.Min(achiev50Value, 100), achiev50Unlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.ORDERS_OVERALL_50, Mathf.Min(achiev50Value, 100));
        }
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.ORDERS_OVERALL_500, Mathf.Min(achiev500Value, 100), achiev500Unlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.ORDERS_OVERALL_500, Mathf.Min(achiev500Value, 100));
        }
    }
    
    /// <summary>
    /// One-off achievements for MEDIUM_STORE and BIG_STORE, always reported as complete at 100;
    /// LITTLE_STORE has none.
    /// </summary>
    public void updateAchievementBuyNewShop(OneburgerStoreType newShop)
    {
        if (newShop == OneburgerStoreType.LITTLE_STORE)
        {
            return;
        }
        
        if (newShop == OneburgerStoreType.MEDIUM_STORE)
        {
            if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.THEMATIC_BURGER_SHOP, 1, true))
            {
                ReportAchievementProgress(OneburgerAchievementType.THEMATIC_BURGER_SHOP, 100);
            }
        }
        
        if (newShop == OneburgerStoreType.BIG_STORE)
        {
            if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.GOURMET_BURGER_SHOP, 1, true))
            {
                ReportAchievementProgress(OneburgerAchievementType.GOURMET_BURGER_SHOP, 100);
            }
        }
    }
    
    /// <summary>
    /// Target of 15 days; e.g. 6 gives 600 / 15 = 40.
    /// </summary>
    public void updateAchievementAddict(int todayPlayedDaysCount)
    {
        bool achievUnlock = todayPlayedDaysCount >= 15;
        
        int achievValue = 100 * (todayPlayedDaysCount) / 15;
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.ADDICT, Mathf.Min(achievValue, 100), achievUnlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.ADDICT, Mathf.Min(achievValue, 100));
        }
    }
    
    /// <summary>
    /// Target of 5 consecutive days; e.g. 3 gives 60.
    /// </summary>
    public void updateAchievementWorker(int consecutiveDaysCount)
    {
        bool achievUnlock = consecutiveDaysCount >= 5;
        
        int achievValue = 100 * (consecutiveDaysCount) / 5;
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKER, Mathf.Min(achievValue, 100), achievUnlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.WORKER, Mathf.Min(achievValue, 100));
        }
    }
    
    /// <summary>
    /// Target of 5; e.g. 4 gives 80.
    /// </summary>
    public void updateAchievementWorkaholic(int saturdayNightDaysCount)
    {
        bool achievUnlock = saturdayNightDaysCount >= 5;
        
        int achievValue = 100 * (saturdayNightDaysCount) / 5;
        
        if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKAHOLIC, Mathf.Min(achievValue, 100), achievUnlock))
        {
            ReportAchievementProgress(OneburgerAchievementType.WORKAHOLIC, Mathf.Min(achievValue, 100));
        }
    }
    
    /// <summary>
    /// Store completion as purchased items over purchasable items.
    /// </summary>
    public void updateAchievementBestShop(OneburgerStoreType shop)
    {
        int shopTotal = oneburgerGame.acquisitionManager.GetAcquisitionCountByStore(shop, false);
        // The total counts the store's acquisitions and upgrades, then leaves out upgrades counted
        // by GetIapUpgradeCountByStore.
        shopTotal += oneburgerGame.upgradeManager.GetUpgradeCountByStore(shop);
        shopTotal -= oneburgerGame.upgradeManager.GetIapUpgradeCountByStore(shop);
        
        int shopBought = oneburgerGame.acquisitionManager.GetAvailableElementCount(shop, false);
        shopBought += oneburgerGame.upgradeManager.GetAvaiableUpgradeCountByStore(shop);
        
        // e.g. 7 bought of a total of 20 gives 35; the achievement unlocks once bought reaches the
        // total.
        int achievValue = 100 * (shopBought) / shopTotal;
        bool achievUnlock = shopBought >= shopTotal;
        
        // Store types other than these three update nothing.
        if (shop == OneburgerStoreType.LITTLE_STORE)
        {
            if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.BEST_SMALL_SHOP, Mathf.Min(achievValue, 100), achievUnlock))
            {
                ReportAchievementProgress(OneburgerAchievementType.BEST_SMALL_SHOP, Mathf.Min(achievValue, 100));
            }
        }
        else if (shop == OneburgerStoreType.MEDIUM_STORE)
        {
            if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.BEST_THEMATIC_SHOP, Mathf.Min(achievValue, 100), achievUnlock))
            {
                ReportAchievementProgress(OneburgerAchievementType.BEST_THEMATIC_SHOP, Mathf.Min(achievValue, 100));
            }
        }
        else if (shop == OneburgerStoreType.BIG_STORE)
        {
            if (oneburgerGame.prefsManager.setAchievementUpdatedIfImproved(OneburgerAchievementType.BEST_GOURMET_SHOP, Mathf.Min(achievValue, 100), achievUnlock))
            {
                ReportAchievementProgress(OneburgerAchievementType.BEST_GOURMET_SHOP, Mathf.Min(achievValue, 100));
            }
        }
    }
    
    #endregion


    #region AUXILIAR
    
    public string GetUserIdString()
    {
        return Social.localUser.id;
    }

    #endregion
}
