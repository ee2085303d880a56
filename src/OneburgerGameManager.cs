/*
 * Acts as the game's persistent singleton. It holds the subsystem managers and shared state such
 * as the selected store, the language and the current match, which UI scripts reach through the
 * static oneburgerGame field. Awake builds the core managers, and Start opens the first
 * availability window. That window is a debounced flag which UI components poll in Update to
 * decide when to re-check what they show. The class also switches scenes, opens the store rating
 * page, and sends analytics events and error reports to Firebase and Unity Analytics.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using Firebase.Analytics;


public class OneburgerGameManager : MonoBehaviour
{

    public OneburgerTextureManager textureManager;
    public OneburgerMessageManager messageManager;
    public OneburgerSoundManager soundManager;
    public OneburgerAdsManager adsManager;
    public OneburgerPurchaseManager purchaseManager;
    public OneburgerSocialManager socialManager;
    public OneburgerIntraMatchManager intraMatchManager;
    public OneburgerCoinManager coinManager;
    public OneburgerPrefsManager prefsManager;
    public OneburgerAcquisitionManager acquisitionManager;
    public OneburgerUpgradeManager upgradeManager;
    public OneburgerTranslationManager translationManager;
    public OneburgerStoreManager storeManager;
    public OneburgerGamesApiManager gamesApiManager;
    public OneburgerSaveGameManager saveGameManager;
    public OneburgerRemoteConfigManager remoteConfigManager;
    public OneburgerQuestManager questManager;

    public OneburgerCurrentMatch currentMatch;
    public OneburgerLanguageType selectedLang = OneburgerLanguageType.EN;
    public OneburgerStoreType selectedStore;

    /// <summary>
    /// The window during which UI components re-run their availability checks; newCheckPending
    /// records requests made while the window is already open.
    /// </summary>
    private Boolean AvailabilityCheckPending = false;
    private Boolean newCheckPending = false;

    private Boolean StoreAvailabilityCheckPending = false;

    public Boolean socialStatusUpdatePending = false;
    public Boolean TrashModeCheckPending = false;

    public static OneburgerGameManager oneburgerGame;

    /// <summary>
    /// The first instance becomes the shared static reference and survives scene loads; any later
    /// instance destroys its own GameObject.
    /// </summary>
    void Awake()
    {
        if (oneburgerGame == null)
        { //this handles singleton pattern
            oneburgerGame = this;
            DontDestroyOnLoad(this); //object exists between all game scenes           
        }
        else if (this != oneburgerGame)
        {
            Destroy(gameObject);
        }
        // Only these ten managers are created here, each given this instance.
        intraMatchManager = new OneburgerIntraMatchManager(this);
        coinManager = new OneburgerCoinManager(this);
        prefsManager = new OneburgerPrefsManager(this);
        acquisitionManager = new OneburgerAcquisitionManager(this);
        translationManager = new OneburgerTranslationManager(this);
        upgradeManager = new OneburgerUpgradeManager(this);
        storeManager = new OneburgerStoreManager(this);
        gamesApiManager = new OneburgerGamesApiManager(this);
        saveGameManager = new OneburgerSaveGameManager(this);
        questManager = new OneburgerQuestManager(this);
        // Replaces the EN default with the device language, which GetDeviceLang limits to enabled
        // languages.
        selectedLang = OneburgerLanguageType.GetDeviceLang();
    }

    // Use this for initialization
    void Start()
    {
        // Opens the first availability window so UI components run their initial checks.
        SetAvailabilityCheckAsPending();
        saveGameManager.SaveGameOnServer();
    }

    //Availability check
    public Boolean IsAvailabilityCheckPending()
    {
        return AvailabilityCheckPending;
    }

    /// <summary>
    /// Trace: a request at 0 s opens the window and schedules a close at 0.5 s. A request at 0.3 s
    /// sets newCheckPending, so the 0.5 s call reschedules the close to 1.0 s. The window therefore
    /// closes 0.5 to 1.0 s after the last request.
    /// </summary>
    public void SetAvailabilityCheckAsPending()
    {
        if (AvailabilityCheckPending)
        {
            newCheckPending = true;
            return;
        }
        AvailabilityCheckPending = true;
        // Invoke finds the method by its name string, so renaming SetAvailabilityCheckAsNotPending
        // would break this without a compile error.
        Invoke("SetAvailabilityCheckAsNotPending", 0.5f);
    }

    private void SetAvailabilityCheckAsNotPending()
    {
        if (newCheckPending)
        {
            newCheckPending = false;
            Invoke("SetAvailabilityCheckAsNotPending", 0.5f);
            return;
        }
        AvailabilityCheckPending = false;
    }
    //END - Availability check

    //Store Availability check
    public Boolean IsStoreAvailabilityCheckPending()
    {
        return StoreAvailabilityCheckPending;
    }

    /// <summary>
    /// Unlike the availability check, overlapping calls are not merged: each one schedules its own
    /// clear 0.1 s later.
    /// </summary>
    public void SetStoreAvailabilityCheckAsPending()
    {
        StoreAvailabilityCheckPending = true;
        Invoke("SetStoreAvailabilityCheckAsNotPending", 0.1f);
    }

    private void SetStoreAvailabilityCheckAsNotPending()
    {
        StoreAvailabilityCheckPending = false;
    }
    //END - Store Availability check

    public void setCurrentScreen(OneburgerScreenType newScreenType, int Id)
    {
        string sceneName = string.Empty;
        switch (newScreenType)
        {
            case OneburgerScreenType.MAP_SCREEN:
                sceneName = "SelectStoreScene";
                break;
            case OneburgerScreenType.STORE_SCREEN:
                // Example: STORE_SCREEN with Id 2 loads MatchSceneStore2; Id is ignored for
                // MAP_SCREEN.
                sceneName = "MatchSceneStore" + Id;
                break;
        }
        SceneManager.LoadScene(sceneName);
    }


    public void openNativeStoreToRate()
    {
        // Opens the rating page for this app's identifier in the configured Android store; any
        // other store value does nothing.
        if (OneburgerConfigKeys.CURRENT_ANDROID_STORE == AppStoreType.STORE_GOOGLE_PLAY)
        {
            Application.OpenURL("market://details?id=" + Application.identifier);
        }
        else if (OneburgerConfigKeys.CURRENT_ANDROID_STORE == AppStoreType.STORE_AMAZON)
        {
            Application.OpenURL("amzn://apps/android?p=" + Application.identifier);
        }
    }

    public void SendEvent(OneburgerAnalyticsEventType analyticEvent)
    {
        // Empty strings select the no-parameter branch of the overload below.
        SendEvent(analyticEvent, string.Empty, string.Empty);

    }

    public void SendEvent(OneburgerAnalyticsEventType analyticEvent, string paramName, string paramValue)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("Send Event: " + analyticEvent);
        }
        // A non-empty paramName sends one name/value parameter to both Firebase and Unity
        // Analytics.
        if (paramName.Length == 0)
        {
            FirebaseAnalytics.LogEvent(analyticEvent.ToString());
            Analytics.CustomEvent(analyticEvent.ToString());
        }
        else
        {
            FirebaseAnalytics.LogEvent(analyticEvent.ToString(), paramName, paramValue);
            Analytics.CustomEvent(analyticEvent.ToString(), new Dictionary<string, object>
            {
                { paramName, paramValue }
            });
        }
    }

    public void ReportError(String errorCode, Exception e)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("REPORTED_ERROR: " + errorCode + " - " + e);
        }
        // The code is cut to at most 30 characters and the message to 95. Mathf.Min keeps
        // Substring in range, so a 12-character code passes whole.
        FirebaseAnalytics.LogEvent(errorCode.Substring(0, Mathf.Min(errorCode.Length, 30)), "MESSAGE", e.Message.Substring(0, Mathf.Min(e.Message.Length, 95)));
    }

    public void ReportError(String errorCode)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("REPORTED_ERROR: " + errorCode);
        }
        FirebaseAnalytics.LogEvent(errorCode.Substring(0, Mathf.Min(errorCode.Length, 30)));
    }

    public void ReportError(String errorCode, String message)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("REPORTED_ERROR: " + errorCode + " - " + message);
        }
        FirebaseAnalytics.LogEvent(errorCode.Substring(0, Mathf.Min(errorCode.Length, 30)), "MESSAGE", message.Substring(0, Mathf.Min(message.Length, 95)));
    }

}
