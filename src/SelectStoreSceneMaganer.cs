/*
 * Runs the store-selection menu. Start takes the game manager singleton, hides the banner,
 * collects the scene's StoreControl objects and sets up the social, music and debug buttons. Each
 * frame, Update refreshes the Google Play Games buttons when the game manager reports a social
 * change, then refreshes store buttons until they are loaded and no availability check is pending,
 * then quits on Escape. When social is enabled, store refresh waits until a sign-in has been tried
 * and has finished. Button handlers save sound and music choices to prefs and pass sign-in,
 * achievements and sign-out to the social manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectStoreSceneMaganer : MonoBehaviour
{

    /// <summary>
    /// Set in Start and used by every handler, so a handler called before Start would hit a null
    /// reference.
    /// </summary>
    private OneburgerGameManager oneburgerGame;
    /// <summary>
    /// Filled once in Start, so StoreControl objects created later are not refreshed.
    /// </summary>
    private StoreControl[] storeList;
    public StoreBuyPanelControl StoreBuyPanel;

    public Button SoundBtnOn;
    public Button SoundBtnOff;
    public Button MusicBtnOn;
    public Button MusicBtnOff;
    public Button GooglePlayGamesBtn;
    public Button AchievementsBtn;
    public GameObject LogoutPanel;

    public GameObject CleanPrefsBtn;

    /// <summary>
    /// Goes true after the first full refresh pass. Together with the game manager's pending flag,
    /// it decides whether UpdateAllStoreStatus runs again.
    /// </summary>
    private bool loadedStores = false;

    // Use this for initialization
    void Start()
    {

        this.oneburgerGame = OneburgerGameManager.oneburgerGame;

        this.oneburgerGame.adsManager.hideBanner();

        this.storeList = FindObjectsOfType<StoreControl>();

        // Control mechanism for store availability check.
        if (!this.oneburgerGame.socialManager.IsSocialEnabled() || this.oneburgerGame.socialManager.hasTriedToLog)
        {
            // With social enabled and no sign-in tried yet, the flag is left alone. The first
            // refresh still runs later because loadedStores starts false.
            this.oneburgerGame.SetStoreAvailabilityCheckAsPending();
        }

        this.DisableSocialIfNeeded();
        this.DisableMusicIfNeeded();

        // With social disabled, DisableSocialIfNeeded has already hidden these buttons, so they
        // are not touched.
        if (this.oneburgerGame.socialManager.IsSocialEnabled())
        {
            updateGPGBtns(this.oneburgerGame.socialManager.isOnline());
        }

        this.ShowCleanPrefBtnIfNeeded();

        // Invoke calls the method by its string name 0.1 seconds later, so renaming
        // LoadSoundAndMusicBtnState without changing this string stops it running, with no error.
        this.Invoke("LoadSoundAndMusicBtnState", 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        this.UpdateGooglePlayGamesButtonsIfNeeded();
        this.UpdateAllStoreStatus();
        this.HandleBackBtnPressIfNeeded();
    }

    private void UpdateAllStoreStatus()
    {
        // Goes on if a check is pending or stores were never loaded. It skips only when nothing is
        // pending and loading is done.
        if (!this.oneburgerGame.IsStoreAvailabilityCheckPending() && this.loadedStores)
        {
            return;
        }

        // Returns without setting loadedStores, so the pass is tried again each frame.
        if (this.storeList == null || this.storeList.Length <= 0)
        {
            return;
        }

        if (this.oneburgerGame.socialManager.IsSocialEnabled())
        {
            // Waits while sign-in is running or before any attempt. loadedStores stays false, so
            // the next frame retries.
            if (this.oneburgerGame.socialManager.IsAuthenticating() || !this.oneburgerGame.socialManager.hasTriedToLog)
            {
                return;
            }
        }

        foreach (StoreControl _store in this.storeList)
        {
            // Each store handles its own null or disabled case.
            _store.UpdateStoreAvailableStatusIfNeeded();
        }

        this.loadedStores = true;
    }

    private void LoadSoundAndMusicBtnState()
    {

        // The sound buttons are set every time. The music part below is skipped when the debug
        // music switch is on, which leaves those buttons hidden by DisableMusicIfNeeded.
        bool _soundOn = this.oneburgerGame.prefsManager.isSoundEffectsOn();
        this.SoundBtnOn.gameObject.SetActive(_soundOn);
        this.SoundBtnOff.gameObject.SetActive(!_soundOn);

        if (OneburgerConfigDebug.is_DISABLE_MUSIC())
        {
            return;
        }

        bool _musicOn = this.oneburgerGame.prefsManager.isMusicOn();
        this.MusicBtnOn.gameObject.SetActive(_musicOn);
        this.MusicBtnOff.gameObject.SetActive(!_musicOn);

        // Menu music starts only on the path where music is not debug-disabled.
        this.oneburgerGame.soundManager.playMenuMusic();

    }

    /// <summary>
    /// Shows exactly one of the on/off pair and saves the choice to prefs.
    /// </summary>
    private void changeSoundBtnState(bool isOn)
    {

        this.SoundBtnOn.gameObject.SetActive(isOn);
        this.SoundBtnOff.gameObject.SetActive(!isOn);

        this.oneburgerGame.prefsManager.setSoundEffectsOn(isOn);

    }

    private void changeMusicBtnState(bool isOn)
    {

        this.MusicBtnOn.gameObject.SetActive(isOn);
        this.MusicBtnOff.gameObject.SetActive(!isOn);

        this.oneburgerGame.prefsManager.setMusicOn(isOn);
    }

    /// <summary>
    /// Pressing the visible "on" button turns sound off, with no click sound.
    /// </summary>
    public void OnEnabledSoundBtnPress()
    {
        this.changeSoundBtnState(false);
    }

    public void OnDisabledSoundBtnPress()
    {
        // Sound is enabled first, so the click that follows can be heard.
        this.changeSoundBtnState(true);
        this.oneburgerGame.soundManager.playButtonSound();
    }

    /// <summary>
    /// The click plays before music is turned off or on. The pref is saved before the sound manager
    /// is told.
    /// </summary>
    public void OnEnabledMusicBtnPress()
    {
        this.oneburgerGame.soundManager.playButtonSound();
        this.changeMusicBtnState(false);
        this.oneburgerGame.soundManager.DisableMusic();
    }

    public void OnDisabledMusicBtnPress()
    {
        this.oneburgerGame.soundManager.playButtonSound();
        this.changeMusicBtnState(true);
        this.oneburgerGame.soundManager.EnableMusic();
    }

    public void OnClickOnGooglePlayGames()
    {
        this.oneburgerGame.socialManager.Authenticate();
    }

    public void OnClickShowAchievements()
    {
        this.oneburgerGame.socialManager.ShowAchievementUIScreen();
    }

    public void OnClickLogoutBtn()
    {
        this.oneburgerGame.socialManager.SignOut();
    }

    public void UpdateGooglePlayGamesButtonsIfNeeded()
    {
        // Acts only when the game manager has flagged a social change and social is enabled.
        if (!this.oneburgerGame.socialStatusUpdatePending || !this.oneburgerGame.socialManager.IsSocialEnabled())
        {
            return;
        }
        updateGPGBtns(this.oneburgerGame.socialManager.isOnline());
    }

    private void updateGPGBtns(bool isOnline)
    {

        // Offline shows the sign-in button. Online shows achievements, plus the logout panel only
        // if the social manager offers sign-out.
        this.GooglePlayGamesBtn.gameObject.SetActive(!isOnline);
        this.AchievementsBtn.gameObject.SetActive(isOnline);

        this.LogoutPanel.SetActive((isOnline && this.oneburgerGame.socialManager.HasSignOutOption()));

        // Clearing the flag stops Update from redoing this until the next change.
        this.oneburgerGame.socialStatusUpdatePending = false;
    }

    public void DisableSocialIfNeeded()
    {
        if (this.oneburgerGame.socialManager.IsSocialEnabled())
        {
            return;
        }
        this.GooglePlayGamesBtn.gameObject.SetActive(false);
        this.AchievementsBtn.gameObject.SetActive(false);
        this.LogoutPanel.SetActive(false);
    }

    public void DisableMusicIfNeeded()
    {
        if (!OneburgerConfigDebug.is_DISABLE_MUSIC())
        {
            return;
        }
        this.MusicBtnOn.gameObject.SetActive(false);
        this.MusicBtnOff.gameObject.SetActive(false);
    }

    private void HandleBackBtnPressIfNeeded()
    {
        // Unity maps the Android back button to Escape, so back quits the app from this menu.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void OnCleanPrefsClick()
    {
        // Does nothing outside debug builds, even if the button is visible. DeleteAll erases every
        // stored PlayerPrefs key.
        if (!Debug.isDebugBuild)
        {
            return;
        }
        PlayerPrefs.DeleteAll();
    }

    private void ShowCleanPrefBtnIfNeeded()
    {
        // Visible only in a debug build with the reset-data debug switch on.
        this.CleanPrefsBtn.SetActive(OneburgerConfigDebug.is_DEBUG_SHOW_MAINMENU_RESET_DATA_BUTTON());
    }

    public void HandleClickedCheatGiveMoney()
    {
        if (!OneburgerConfigDebug.is_DEBUG_CHEAT_MODE_INFINITE_MONEY())
        {
            return;
        }
        // Random.Range with ints leaves out the maximum, so this adds between 512 and 1710 coins.
        this.oneburgerGame.coinManager.incrementCoinsObtained(Random.Range(512, 1711));
    }

}
