/*
 * Drives a shop confirmation panel that shows one item at a time and buys it when the buy button
 * is pressed. The item can be an upgrade priced in coins, an acquisition element priced in coins,
 * or an in-app product. A caller picks the item through one of the Set...AndShow methods, which
 * fill the title, body, images and price widgets, store the item, record the mode in buyType and
 * activate the panel. OnBuyBtnClick then dispatches on buyType to a buy method that checks coins,
 * asks the coin or purchase manager to buy, gives sound and toast feedback, and closes the panel
 * on success.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopBuyPanelControl : MonoBehaviour {

    private OneburgerGameManager oneburgerGame;

    public Image PanelBkg;
    public Text PanelTitle;
    public Text PanelBodyText;
    public Image ElementImage;
    public Image UpgradeTypeImg;
    public Text UpgradeTypeTxt;
    public Image CoinImage;
    public Text ElementPrice;
    public Text IapPrice;
    public Text BuyBtnTxt;

    /// <summary>
    /// Holds the item passed to the last Set...AndShow call; the buy methods read these fields, so
    /// they act on whatever that call stored.
    /// </summary>
    private OneBurgerAcquisitionElements AcquisitionElement;
    private OneBurgerUpdateElement UpgradeElement;
    /// <summary>
    /// Set directly by SetIapProductAndShow, or derived from an IAP upgrade in
    /// SetUpgradeElementAndShow, so BuyIapProduct has a product on both paths.
    /// </summary>
    private OneburgerIapPurchasableItemType IapProduct;

    public enum PanelBuyType {
        UPGRADE = 0,
        ACQUISITION = 1,
        IAPPRODUCT = 2
    }

    /// <summary>
    /// Chooses the branch in OnBuyBtnClick; before any Set...AndShow call it holds the enum default
    /// 0, which is UPGRADE.
    /// </summary>
    private PanelBuyType buyType;

    // Use this for initialization
    void Start () {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        TranslatePanelBtns();
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    private void TranslatePanelBtns() {
        // Start assigns the singleton without checking it, so the button label stays untranslated
        // when it is null.
        if(oneburgerGame == null) {
            return;
        }
        BuyBtnTxt.text = oneburgerGame.translationManager.GetBuyBtnText();
    }

    public void OnCloseBtnClick() {
        oneburgerGame.soundManager.playButtonSound();
        ClosePanel();
    }

    private void ClosePanel() {
        gameObject.SetActive(false);
    }

    public void OnBuyBtnClick() {
        if(buyType == PanelBuyType.UPGRADE) {
            BuyUpgradeElement();
        } else if(buyType == PanelBuyType.ACQUISITION) {
            BuyAcquisitionElement();
        } else if(buyType == PanelBuyType.IAPPRODUCT) {
            BuyIapProduct();
        }
        // Runs after whichever branch ran, even when that buy method returned early after a coins
        // or error toast, because those returns leave only the inner method.
        oneburgerGame.saveGameManager.SaveGameOnServer();
    }

    public void BuyIapProduct() {
        oneburgerGame.soundManager.playButtonSound();
        oneburgerGame.purchaseManager.BuyConsumable(IapProduct);
        ClosePanel();
    }

    public void BuyAcquisitionElement() {
        // The cost is the remotely configured base price times the selected store's delivery
        // multiplier, the same product SetAcquisitionElementAndShow displays; e.g. base 100 with
        // multiplier 1.5 costs 150, so a player with 120 coins gets the not-enough-coins toast and
        // nothing is bought.
        if (oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(AcquisitionElement.AcquisitionElementType) * oneburgerGame.selectedStore.DeliveryPriceMultiplier > oneburgerGame.coinManager.getCountOfCoins()) {
            oneburgerGame.soundManager.playButtonSound();
            oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_DONT_HAVE_COINS));
            return;
        }
        // The coin manager can still refuse after the coin check passes; that case shows the
        // generic error toast and leaves the panel open.
        if(!oneburgerGame.coinManager.BuyAcquisitionElement(oneburgerGame.selectedStore, AcquisitionElement)) {
            oneburgerGame.soundManager.playButtonSound();
            oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_GENERIC_ERROR));
            return;
        }
        // Achievement update, purchase sound and analytics event run only on a successful
        // purchase, before the panel closes.
        oneburgerGame.socialManager.updateAchievementBestShop(oneburgerGame.selectedStore);
        oneburgerGame.soundManager.playButtonBuySound();
        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.BUY_ACQUISITION_ELEMENT, "Element", AcquisitionElement.AcquisitionElementType.Name);
        ClosePanel();
    }

    public void BuyUpgradeElement() {
        // Upgrades flagged as IAP skip the coin path and go to the store purchase, using the
        // IapProduct that SetUpgradeElementAndShow derived from this upgrade.
        if (!UpgradeElement.isIapUpgrade) {
            if (oneburgerGame.remoteConfigManager.GetUpgradeElementBasePrice(UpgradeElement) * oneburgerGame.selectedStore.DeliveryPriceMultiplier > oneburgerGame.coinManager.getCountOfCoins()) {
                oneburgerGame.soundManager.playButtonSound();
                oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_DONT_HAVE_COINS));
                return;
            }
            if (!oneburgerGame.coinManager.BuyUpgradeElement(oneburgerGame.selectedStore, UpgradeElement)) {
                oneburgerGame.soundManager.playButtonSound();
                oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_GENERIC_ERROR));
                return;
            }
            oneburgerGame.socialManager.updateAchievementBestShop(oneburgerGame.selectedStore);
            oneburgerGame.soundManager.playButtonBuySound();
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.BUY_UPGRADE_ELEMENT, "Element", UpgradeElement.Name);
            ClosePanel();
        } else {
            BuyIapProduct();
        }
    }

    public void SetIapProductAndShow(OneburgerIapPurchasableItemType product) {
        IapProduct = product;
        // Start runs only once the panel is first enabled, and these methods may be called while
        // it is still inactive, so each one fetches the singleton itself if Start has not done so
        // yet.
        if (oneburgerGame == null) {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        // IAP products show the purchase manager's price string instead of a coin price, so the
        // coin price, coin icon and upgrade-type icon are hidden.
        ElementPrice.enabled = false;
        IapPrice.text = oneburgerGame.purchaseManager.GetConsumableProductPrice(product);
        IapPrice.enabled = true;
        PanelTitle.text = oneburgerGame.translationManager.GetShopPanelTitle(IapProduct);
        PanelBodyText.text = oneburgerGame.translationManager.GetShopPanelBodyTxt(IapProduct);
        UpgradeTypeImg.gameObject.SetActive(false);
        CoinImage.enabled = false;
        ElementImage.sprite = oneburgerGame.textureManager.GetShopPanelIapProductImage(IapProduct);
        buyType = PanelBuyType.IAPPRODUCT;
        gameObject.SetActive(true);
    }

    public void SetAcquisitionElementAndShow(OneBurgerAcquisitionElements acquisitionElement) {
        AcquisitionElement = acquisitionElement;
        if (oneburgerGame == null) {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        // The displayed coin price uses the same formula that BuyAcquisitionElement checks against
        // the coin count.
        ElementPrice.text = (oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(AcquisitionElement.AcquisitionElementType) * oneburgerGame.selectedStore.DeliveryPriceMultiplier).ToString();
        PanelTitle.text = oneburgerGame.translationManager.GetShopPanelTitle(AcquisitionElement.AcquisitionElementType, oneburgerGame.selectedStore);
        PanelBodyText.text = oneburgerGame.translationManager.GetShopPanelBodyTxt(AcquisitionElement.AcquisitionElementType, oneburgerGame.selectedStore);
        UpgradeTypeImg.gameObject.SetActive(true);
        IapPrice.enabled = false;
        ElementPrice.enabled = true;
        CoinImage.enabled = true;
        UpgradeTypeTxt.text = oneburgerGame.translationManager.GetShopPanelUpgradeTxt(AcquisitionElement.AcquisitionElementType.UpgradeType);
        ElementImage.sprite = oneburgerGame.textureManager.GetShopPanelAcquisitionElementImage(AcquisitionElement.AcquisitionElementType, oneburgerGame.selectedStore);
        UpgradeTypeImg.sprite = oneburgerGame.textureManager.GetShopPanelAcquisitionUpgradeImage(AcquisitionElement.AcquisitionElementType.UpgradeType);
        buyType = PanelBuyType.ACQUISITION;
        gameObject.SetActive(true);
    }

    public void SetUpgradeElementAndShow(OneBurgerUpdateElement upgradeElement) {
        UpgradeElement = upgradeElement;
        if ( oneburgerGame == null) {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        // A coin upgrade gets a computed coin price; an IAP upgrade is mapped to its purchasable
        // product, which supplies the price string and is what BuyUpgradeElement later buys.
        if (!upgradeElement.isIapUpgrade) {
            ElementPrice.text = (oneburgerGame.remoteConfigManager.GetUpgradeElementBasePrice(UpgradeElement) * oneburgerGame.selectedStore.DeliveryPriceMultiplier).ToString();
        } else {
            IapProduct = OneburgerIapPurchasableItemType.fromUpgrade(upgradeElement);
            IapPrice.text = oneburgerGame.purchaseManager.GetConsumableProductPrice(IapProduct);
        }
        PanelTitle.text = oneburgerGame.translationManager.GetShopPanelTitle(UpgradeElement, oneburgerGame.selectedStore);
        PanelBodyText.text = oneburgerGame.translationManager.GetShopPanelBodyTxt(UpgradeElement, oneburgerGame.selectedStore);
        UpgradeTypeImg.gameObject.SetActive(true);
        // These three toggles leave one price visible: the coin price with its coin icon for coin
        // upgrades, the IAP price otherwise.
        ElementPrice.enabled = !upgradeElement.isIapUpgrade;
        IapPrice.enabled = upgradeElement.isIapUpgrade;
        CoinImage.enabled = !upgradeElement.isIapUpgrade;
        UpgradeTypeTxt.text = oneburgerGame.translationManager.GetShopPanelUpgradeTxt(UpgradeElement.UpgradeType);
        // The image is the one for the acquisition element this upgrade depends on, not for the
        // upgrade itself.
        ElementImage.sprite = oneburgerGame.textureManager.GetShopPanelAcquisitionElementImage(UpgradeElement.AcquisitionDependence.AcquisitionElementType, oneburgerGame.selectedStore);
        UpgradeTypeImg.sprite = oneburgerGame.textureManager.GetShopPanelAcquisitionUpgradeImage(UpgradeElement.UpgradeType);
        buyType = PanelBuyType.UPGRADE;
        gameObject.SetActive(true);
    }

}
