using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One store slot on the selection screen. The inspector's StoreId picks the store type.
/// </summary>
public class StoreControl : MonoBehaviour
{

    private OneburgerGameManager oneburgerGame;
    private SelectStoreSceneMaganer sceneManager;
    public int StoreId;
    private OneburgerStoreType StoreType;
    public Button PlayBtn;
    public Button AddBtn;

    // Use this for initialization
    void Start()
    {

        this.oneburgerGame = OneburgerGameManager.oneburgerGame;
        // An id with no matching store leaves StoreType null. Both buttons then stay as laid out
        // in the scene, and neither does anything.
        this.StoreType = OneburgerStoreType.GetStoreByCode(this.StoreId);
        this.UpdateButtonsAction();
        this.sceneManager = FindObjectOfType<SelectStoreSceneMaganer>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Listeners are only added from Start. A second call would add duplicates, and each press
    /// would fire twice.
    /// </summary>
    private void UpdateButtonsAction()
    {
        if (this.PlayBtn != null)
        {
            this.PlayBtn.onClick.AddListener(() =>
            {
                this.OnPlayButtonPress();
            });
        }

        if (this.AddBtn != null)
        {
            this.AddBtn.onClick.AddListener(() =>
            {
                this.OnAddButtonPress();
            });
        }
    }

    public void UpdateStoreAvailableStatusIfNeeded()
    {
        if (this.StoreType == null)
        {
            return;
        }

        // Disabled stores hide both buttons. Otherwise exactly one of Play or Add is shown.
        if (!this.StoreType.Enabled)
        {
            this.PlayBtn.gameObject.SetActive(false);
            this.AddBtn.gameObject.SetActive(false);
            return;
        }

        bool _available = this.oneburgerGame.storeManager.IsAvailableStore(this.StoreType);
        this.PlayBtn.gameObject.SetActive(_available);
        this.AddBtn.gameObject.SetActive(!_available);
    }

    public void OnPlayButtonPress()
    {
        // Presses are ignored while a sign-in is in progress, and on a slot with no store.
        if (this.oneburgerGame.socialManager.IsAuthenticating() || this.StoreType == null)
        {
            return;
        }

        this.oneburgerGame.soundManager.playButtonSound();
        // The selected store and ad setup are done before the screen change.
        this.oneburgerGame.selectedStore = this.StoreType;
        this.oneburgerGame.adsManager.initializeAds();
        this.oneburgerGame.setCurrentScreen(OneburgerScreenType.STORE_SCREEN, this.StoreType.StoreId);

    }

    public void OnAddButtonPress()
    {
        if (this.sceneManager == null || this.StoreType == null)
        {
            return;
        }
        this.oneburgerGame.soundManager.playButtonSound();
        this.sceneManager.StoreBuyPanel.UpdateInfosAndShowPanel(this.StoreType);
    }

}
