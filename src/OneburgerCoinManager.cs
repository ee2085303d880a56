/*
 * Keeps the player's coin balance in PlayerPrefs and spends it on store items, upgrades and new
 * stores. Each purchase computes a price and checks it against the balance. It then records the
 * purchase through the matching game manager, writes the new balance and marks an availability
 * check as pending. Every balance write sends an analytics event before saving.
 */
using UnityEngine;

public class OneburgerCoinManager
{
    public static readonly string PLAYER_COINS = "PLAYER_COINS";

    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerCoinManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }

    public int getCountOfCoins()
    {
        // Returns 0 when no balance has been saved yet.
        return PlayerPrefs.GetInt(PLAYER_COINS, 0);
    }

    public void setNewCountOfCoins(int coins)
    {
        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.UPDATE_COINS_COUNT, "coins:", "" + coins);
        PlayerPrefs.SetInt(PLAYER_COINS, coins);
    }

    /// <summary>
    /// Zero or negative amounts are ignored, so this can only raise the balance.
    /// </summary>
    public void incrementCoinsObtained(int pendingAddCoins)
    {
        if (pendingAddCoins <= 0)
        {
            return;
        }

        setNewCountOfCoins(getCountOfCoins() + pendingAddCoins);
    }

    public bool BuyAcquisitionElement(OneburgerStoreType store, OneBurgerAcquisitionElements acquisitionElement)
    {
        // The price is the base price times the store multiplier, e.g. 50 * 3 = 150. A result of 0
        // or less is refused and nothing changes.
        int price = oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(acquisitionElement.AcquisitionElementType) * store.DeliveryPriceMultiplier;
        if (price <= 0)
        {
            return false;
        }
        int coins = getCountOfCoins();
        if (price > coins)
        {
            return false;
        }

        int newCount = coins - price;
        // The element is recorded before the balance is written, and both happen only after the
        // coin check passes.
        oneburgerGame.acquisitionManager.SetElementAsAvailable(store, acquisitionElement);
        setNewCountOfCoins(newCount);
        oneburgerGame.SetAvailabilityCheckAsPending();
        return true;

    }

    public bool BuyUpgradeElement(OneburgerStoreType store, OneBurgerUpdateElement upgradeElement)
    {
        
        // The price scales with the selected store's multiplier, while the store argument only
        // decides where the upgrade is recorded. A price of 0 grants the upgrade without touching
        // coins; only a negative price is refused.
        int price = oneburgerGame.remoteConfigManager.GetUpgradeElementBasePrice(upgradeElement) * oneburgerGame.selectedStore.DeliveryPriceMultiplier;
        if (price < 0)
        {
            return false;
        }

       

        if (price == 0)
        {
            oneburgerGame.upgradeManager.SetUpgradeAsAvailable(store, upgradeElement);
            oneburgerGame.SetAvailabilityCheckAsPending();
            oneburgerGame.SendEvent(OneburgerAnalyticsEventType.BUY_MAJOR_UPGRADE, "Upgrade price 0", "Store:" + store.StoreId + " up:" + upgradeElement.Name);
            return true;
        }
        
        int coins = getCountOfCoins();
        // Not enough coins
        if (price > coins)
        {
            return false;
        }

        int newCount = coins - price;
        oneburgerGame.upgradeManager.SetUpgradeAsAvailable(store, upgradeElement);
        setNewCountOfCoins(newCount);
        oneburgerGame.SetAvailabilityCheckAsPending();
        oneburgerGame.SendEvent(OneburgerAnalyticsEventType.BUY_MAJOR_UPGRADE, "Upgrade", "Store:" + store.StoreId + " up:" + upgradeElement.Name);
        return true;
    }

    public bool BuyNewStore(OneburgerStoreType store)
    {
        // Store prices are used as configured, with no multiplier.
        int price = oneburgerGame.remoteConfigManager.GetStorePrice(store);
        if (price <= 0)
        {
            return false;
        }
        int coins = getCountOfCoins();
        // Not enough coins
        if (price > coins)
        {
            return false;
        }

        int newCount = coins - price;
        oneburgerGame.storeManager.SetStoreAsAvailable(store);
        setNewCountOfCoins(newCount);
        // Flags the store-level check, not the element-level one used by the other purchases.
        oneburgerGame.SetStoreAvailabilityCheckAsPending();
        return true;
    }
}
