/*
 * Keeps one purchasable store element in step with its acquisition and upgrade state for the
 * selected store. Update first finds the scene's MatchSceneManager and then reconciles the
 * element. That check runs only while the game manager's availability window is open, or when
 * forced. Outside shop mode, an element that is not available is either deactivated or shown as a
 * blocked position, depending on IsHideElement. Shop mode is applied once per play-mode change. It
 * shows an add button on unavailable elements and an upgrade button when a next upgrade exists.
 * Clicks on either button hand the element or upgrade to the first ShopBuyPanelControl found.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ElementAvailabilityControl : MonoBehaviour
{

    private OneburgerGameManager oneburgerGame;

    private MatchSceneManager sceneManager;
    public Button AddBtn;
    public Button UpBtn;

    /// <summary>
    /// Refreshed by EnableUpdateIfNeeded and read by the up-button click handler, so a click acts
    /// on the upgrade found at the last refresh; null means no further upgrade.
    /// </summary>
    public OneBurgerUpdateElement NextUpgrade;
    public string ElementName;
    /// <summary>
    /// Overwritten in Start by a lookup on ElementName for the selected store, so a value set in
    /// the Inspector does not survive.
    /// </summary>
    public OneBurgerAcquisitionElements AcquisitionElement;
    /// <summary>
    /// Each entry must carry an ElementUpgradeControl, which ShowNewUpdateIfNeeded calls directly.
    /// </summary>
    public List<GameObject> UpgradeOptionList;

    /// <summary>
    /// Whether shop mode was already applied, so UpdateToShopModeIfNeeded acts once per mode change
    /// rather than every frame.
    /// </summary>
    private bool inShopMode = false;
    private bool avaiableUp = true;

    // Use this for initialization
    void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        AcquisitionElement = oneburgerGame.acquisitionManager.GetAcquisitionElement(oneburgerGame.selectedStore, ElementName);
        updateAddBtnAction();
        updateUpBtnAction();
        // sceneManager is still null here, so this forced call only marks a check pending, which
        // makes the following frames run the full check.
        CheckAvailability(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Must run first: CheckAvailability and UpdateToShopModeIfNeeded both read sceneManager,
        // and UpdateToShopModeIfNeeded does not test it for null.
        GetSceneManagerIfNeeded();
        CheckAvailability(false);
        UpdateToShopModeIfNeeded();
    }

    private void CheckAvailability(bool force)
    {
        // Retried on each call in case the lookup in Start found nothing.
        if (AcquisitionElement == null)
        {
            AcquisitionElement = oneburgerGame.acquisitionManager.GetAcquisitionElement(oneburgerGame.selectedStore, ElementName);
        }

        if (!oneburgerGame.IsAvailabilityCheckPending() && !force)
        {
            return;
        }

        if (sceneManager == null)
        {
            oneburgerGame.SetAvailabilityCheckAsPending();
            return;
        }

        // In shop mode an available element is shown at full strength. The add button goes away.
        // Elements with IsHideElement true get alpha 1 back on their own and child images, undoing
        // the 0.6 dim from EnableShopMode, and other elements are unblocked. The rest of the
        // method is skipped.
        if (sceneManager.MatchPlayMode == OneburgerMatchPlayModeType.SHOP)
        {
            if (oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
            {
                if (AddBtn != null)
                {
                    AddBtn.gameObject.SetActive(false);
                }

                if (oneburgerGame.acquisitionManager.IsHideElement(oneburgerGame.selectedStore, AcquisitionElement))
                {
                    OneburgerUtil.ChangeImageAlpha(gameObject.GetComponent<Image>(), 1f);
                    foreach (Image imgComponent in GetComponentsInChildren<Image>())
                    {
                        OneburgerUtil.ChangeImageAlpha(imgComponent, 1f);
                    }
                }
                else
                {
                    gameObject.GetComponent<MatchActionPosition>().SetBlockedState(false);
                }

                EnableUpdateIfNeeded();
            }

            ShowNewUpdateIfNeeded();
            return;
        }

        if (!gameObject.activeSelf && oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            gameObject.SetActive(true);
            return;
        }

        ShowNewUpdateIfNeeded();

        // blocked is only read for elements whose IsHideElement is false; such an element stays
        // visible but blocked while unavailable, whereas the others are deactivated.
        bool blocked = false;
        if (!oneburgerGame.acquisitionManager.IsHideElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            blocked = gameObject.GetComponent<MatchActionPosition>().IsBlockedPosition();
        }

        // An element that became available is unblocked, and returning skips the unavailable cases
        // below.
        if (blocked && oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            gameObject.GetComponent<MatchActionPosition>().SetBlockedState(false);
            return;
        }

        if (gameObject.activeSelf && !oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            if (oneburgerGame.acquisitionManager.IsHideElement(oneburgerGame.selectedStore, AcquisitionElement))
            {
                gameObject.SetActive(false);
                return;
            }

            // Avoids re-setting a position that is already blocked.
            if (!blocked)
            {
                gameObject.GetComponent<MatchActionPosition>().SetBlockedState(true);
            }
        }
    }

    private void GetSceneManagerIfNeeded()
    {
        if (sceneManager != null)
            return;
        sceneManager = FindObjectsOfType<MatchSceneManager>()[0];
    }

    /// <summary>
    /// Trace: the mode becomes SHOP while inShopMode is false, so EnableShopMode runs and
    /// inShopMode turns true. Later SHOP frames return at the second test, and the first non-SHOP
    /// frame runs DisableShopMode once.
    /// </summary>
    private void UpdateToShopModeIfNeeded()
    {
        if (sceneManager.MatchPlayMode != OneburgerMatchPlayModeType.SHOP && !inShopMode)
        {
            return;
        }

        if (sceneManager.MatchPlayMode == OneburgerMatchPlayModeType.SHOP && inShopMode)
        {
            return;
        }

        if (sceneManager.MatchPlayMode != OneburgerMatchPlayModeType.SHOP)
        {
            DisableShopMode();
            inShopMode = false;
            return;
        }

        EnableShopMode();
        inShopMode = true;
    }

    /// <summary>
    /// Available elements only get the upgrade-button check. Unavailable ones get the add button,
    /// and those with IsHideElement true are also dimmed to alpha 0.6, skipping the AddBtn child so
    /// the button stays fully visible.
    /// </summary>
    private void EnableShopMode()
    {
        if (oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            EnableUpdateIfNeeded();
            return;
        }

        if (oneburgerGame.acquisitionManager.IsHideElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            OneburgerUtil.ChangeImageAlpha(gameObject.GetComponent<Image>(), 0.6f);
            for (int i = 0; i < transform.childCount; i++)
            {
                if (AddBtn != null && transform.GetChild(i).gameObject == AddBtn.gameObject)
                    continue;
                OneburgerUtil.ChangeImageAlpha(transform.GetChild(i).GetComponent<Image>(), 0.6f);
            }
        }

        if (AddBtn != null)
        {
            AddBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// UpBtn is shown only when a next upgrade exists and this object's Image is at full alpha, so
    /// a still-dimmed element never offers an upgrade; IAP upgrades get a tint distinct from the
    /// white used otherwise.
    /// </summary>
    private void EnableUpdateIfNeeded()
    {
        NextUpgrade = oneburgerGame.upgradeManager.GetNextUpgrade(oneburgerGame.selectedStore, AcquisitionElement);
        if (NextUpgrade == null)
        {
            if (UpBtn != null)
            {
                UpBtn.gameObject.SetActive(false);
            }
            return;
        }

        if (gameObject.GetComponent<Image>() != null && OneburgerUtil.AlphaLessThen(gameObject.GetComponent<Image>(), 1f))
        {
            if (UpBtn != null)
            {
                UpBtn.gameObject.SetActive(false);
            }
            return;
        }

        if (UpBtn != null)
        {
            if (NextUpgrade.isIapUpgrade)
            {
                UpBtn.gameObject.GetComponent<Image>().color = new Color32(212, 175, 0, 255);
            }
            else
            {
                UpBtn.gameObject.GetComponent<Image>().color = Color.white;
            }

            UpBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Both buttons are hidden on leaving shop mode; an unavailable element with IsHideElement true
    /// is deactivated again, and other unavailable ones keep their state.
    /// </summary>
    private void DisableShopMode()
    {
        if (AddBtn != null)
        {
            AddBtn.gameObject.SetActive(false);
        }
        if (UpBtn != null)
        {
            UpBtn.gameObject.SetActive(false);
        }

        if (oneburgerGame.acquisitionManager.IsAvailableElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            return;
        }

        if (oneburgerGame.acquisitionManager.IsHideElement(oneburgerGame.selectedStore, AcquisitionElement))
        {
            gameObject.SetActive(false);
        }
    }

    private void updateAddBtnAction()
    {
        if (AddBtn == null)
        {
            return;
        }

        // Called once from Start; calling it again would add another listener, so one click would
        // run the handler twice.
        AddBtn.onClick.AddListener(() => { OnClickAddElement(); });
    }

    private void OnClickAddElement()
    {
        // Resources.FindObjectsOfTypeAll also returns inactive objects, so a hidden panel is
        // found. Only the first match is used, and when there is none nothing happens, not even
        // the button sound.
        ShopBuyPanelControl[] _sbpc = Resources.FindObjectsOfTypeAll(typeof(ShopBuyPanelControl)) as ShopBuyPanelControl[];

        if (_sbpc == null || _sbpc.Length <= 0)
        {
            return;
        }
        oneburgerGame.soundManager.playButtonSound();
        // The element is looked up again by ElementName rather than taken from the
        // AcquisitionElement field.
        _sbpc[0].SetAcquisitionElementAndShow(oneburgerGame.acquisitionManager.GetAcquisitionElement(oneburgerGame.selectedStore, ElementName));
    }

    private void updateUpBtnAction()
    {
        if (UpBtn == null)
        {
            return;
        }

        UpBtn.onClick.AddListener(() => { OnClickUpgradeElement(); });
    }

    private void OnClickUpgradeElement()
    {
        // NextUpgrade is only set by EnableUpdateIfNeeded; until then a click does nothing.
        if (NextUpgrade == null)
        {
            return;
        }

        ShopBuyPanelControl[] _sbpc = Resources.FindObjectsOfTypeAll(typeof(ShopBuyPanelControl)) as ShopBuyPanelControl[];

        if (_sbpc == null || _sbpc.Length <= 0)
        {
            return;
        }
        oneburgerGame.soundManager.playButtonSound();
        _sbpc[0].SetUpgradeElementAndShow(NextUpgrade);
    }

    private void ShowNewUpdateIfNeeded()
    {
        if (UpgradeOptionList == null)
            return;
        foreach (GameObject obj in UpgradeOptionList)
        {
            // Called directly because an inactive option gets no Update of its own and could not
            // otherwise turn itself back on.
            obj.GetComponent<ElementUpgradeControl>().CheckUpgradeAvailability();
        }
    }
}
