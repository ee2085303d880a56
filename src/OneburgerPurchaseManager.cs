using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP store listener for the coin packs and instant upgrades in
/// OneburgerIapPurchasableItemType. The product id is the entry's name. A completed purchase grants
/// what the product carries, removes the banner for some days and saves on the server.
/// </summary>
public class OneburgerPurchaseManager : MonoBehaviour, IStoreListener
{
    private OneburgerGameManager oneburgerGame;

    private IStoreController storeController;
    private bool isInitializing = false;

    private void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
    }

    /// <summary>
    /// Runs once: later calls do nothing while initialising or after success. After a failure the
    /// next call tries again.
    /// </summary>
    public void InitializePurchasing()
    {
        if (storeController != null || isInitializing)
        {
            return;
        }
        if (oneburgerGame == null)
        {
            oneburgerGame = OneburgerGameManager.oneburgerGame;
        }
        isInitializing = true;

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (OneburgerIapPurchasableItemType item in OneburgerIapPurchasableItemType.values)
        {
            builder.AddProduct(item.name, item.type);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Upgrades bought earlier (a non-consumable with a receipt) are granted again, so a reinstall
    /// gets them back.
    /// </summary>
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        isInitializing = false;
        storeController = controller;

        List<OneBurgerUpdateElement> ownedUpgrades = new List<OneBurgerUpdateElement>();
        foreach (OneburgerIapPurchasableItemType item in OneburgerIapPurchasableItemType.values)
        {
            if (item.upgradeElement == null)
                continue;
            Product product = controller.products.WithID(item.name);
            if (product == null || !product.hasReceipt)
                continue;
            ownedUpgrades.Add(item.upgradeElement);
        }
        if (ownedUpgrades.Count > 0)
        {
            oneburgerGame.upgradeManager.SetIapUpgradeAsAvailable(ownedUpgrades);
            oneburgerGame.SetAvailabilityCheckAsPending();
        }
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        isInitializing = false;
        oneburgerGame.ReportError("IAP_INITIALIZE_FAILED", error.ToString());
    }

    /// <summary>
    /// Starts the purchase of any product, coin pack or instant upgrade. The answer comes later in
    /// ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    public void BuyConsumable(OneburgerIapPurchasableItemType item)
    {
        if (item == null)
        {
            return;
        }
        Product product = storeController == null ? null : storeController.products.WithID(item.name);
        if (product == null || !product.availableToPurchase)
        {
            ShowPurchaseError();
            return;
        }
        storeController.InitiatePurchase(product);
    }

    /// <summary>
    /// Empty while the store has not answered with the product's price.
    /// </summary>
    public string GetConsumableProductPrice(OneburgerIapPurchasableItemType item)
    {
        if (storeController == null || item == null)
        {
            return string.Empty;
        }
        Product product = storeController.products.WithID(item.name);
        if (product == null || product.metadata == null || product.metadata.localizedPriceString == null)
        {
            return string.Empty;
        }
        return product.metadata.localizedPriceString;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        OneburgerIapPurchasableItemType item = OneburgerIapPurchasableItemType.fromName(e.purchasedProduct.definition.id);
        if (item == null)
        {
            return PurchaseProcessingResult.Complete;
        }

        if (item.upgradeElement != null)
        {
            oneburgerGame.upgradeManager.SetIapUpgradeAsAvailable(new List<OneBurgerUpdateElement> { item.upgradeElement });
            oneburgerGame.SetAvailabilityCheckAsPending();
        }
        else
        {
            oneburgerGame.coinManager.incrementCoinsObtained(item.coinsAmount);
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.BUY_COINS_PACK, "Pack", item.name);
        }

        oneburgerGame.prefsManager.AddDaysWithoutBanner(OneburgerConfigConstants.DAY_WITHOUT_BANNER_AFTER_BUY_IAP);
        oneburgerGame.saveGameManager.SaveGameOnServer();
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        ShowPurchaseError();
    }

    private void ShowPurchaseError()
    {
        oneburgerGame.messageManager.ShowToast(oneburgerGame.translationManager.GetToastMessage(OneburgerToastMessageType.TOAST_GENERIC_ERROR));
    }
}
