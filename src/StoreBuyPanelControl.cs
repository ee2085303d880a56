/*
 * Buy panel for unlocking a store with coins. UpdateInfosAndShowPanel records the store, fills in
 * its price, description and image, and shows the panel. The buy button compares the remotely
 * configured price with the coin count, then tries the purchase. On success it updates the shop
 * achievement, plays the buy sound, saves to the server and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreBuyPanelControl : MonoBehaviour
{

    private OneburgerGameManager oneburgerGame;
    /// <summary>
    /// Set only by UpdateInfosAndShowPanel, and read by OnBuyBtnClick.
    /// </summary>
    private OneburgerStoreType Store;

    public Image PanelBkg;
    public Text PanelBodyText;
    public Image StoreImage;
    public Text StorePrice;
    public Text BuyBtnTxt;
    private bool IsBuyingUpgrade;

    // Use this for initialization
    void Start()
    {
        this.oneburgerGame = OneburgerGameManager.oneburgerGame;
        this.TranslatePanelBtns();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void TranslatePanelBtns()
    {

        // The guard covers a missing singleton, leaving the button text unchanged.
        if (this.oneburgerGame == null)
        {
            return;
        }
        this.BuyBtnTxt.text = this.oneburgerGame.translationManager.GetBuyBtnText();
    }

    public void OnCloseBtnClick()
    {
        this.oneburgerGame.soundManager.playButtonSound();
        this.gameObject.SetActive(false);
    }

    public void OnBuyBtnClick()
    {
        // Example: a price of 500 with 300 coins shows the no-coins toast and attempts nothing. A
        // price equal to the coin count goes ahead.
        if (this.oneburgerGame.remoteConfigManager.GetStorePrice(this.Store) > this.oneburgerGame.coinManager.getCountOfCoins())
        {
            this.oneburgerGame.soundManager.playButtonSound();
            this.oneburgerGame.messageManager.ShowToast(this.oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_DONT_HAVE_COINS));
        }
        else
        {
            // If the purchase fails, an error toast shows and the panel stays open.
            if (!this.oneburgerGame.coinManager.BuyNewStore(this.Store))
            {
                this.oneburgerGame.soundManager.playButtonSound();
                this.oneburgerGame.messageManager.ShowToast(this.oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_GENERIC_ERROR));
                return;
            }

            this.oneburgerGame.socialManager.updateAchievementBuyNewShop(this.Store);

            this.oneburgerGame.soundManager.playButtonBuySound();
            this.oneburgerGame.saveGameManager.SaveGameOnServer();
            // Closing also plays the button sound, so a purchase plays the buy sound and then the
            // click.
            this.OnCloseBtnClick();
        }
    }

    public void UpdateInfosAndShowPanel(OneburgerStoreType store)
    {
        // Store is assigned before the null check, so passing null clears the previous store and
        // the panel is not shown.
        this.Store = store;
        if (this.Store == null)
        {
            return;
        }
        // The panel can be inactive when the scene loads, and Unity does not run Start on an
        // inactive object until it is enabled, so the singleton is fetched here.
        if (this.oneburgerGame == null)
        {
            this.oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        this.StorePrice.text = this.oneburgerGame.remoteConfigManager.GetStorePrice(this.Store).ToString();
        this.PanelBodyText.text = this.oneburgerGame.translationManager.GetStoreDescription(store);
        this.StoreImage.sprite = this.oneburgerGame.textureManager.GetStoreSprite(store.StoreId);
        this.gameObject.SetActive(true);
    }

}
