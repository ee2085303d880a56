/*
 * Tracks which upgrades of each store are unlocked by storing a 0/1 flag per upgrade in
 * PlayerPrefs, under the key store id + "_" + upgrade name. Every query first resolves the store
 * to one of three static upgrade arrays. It then filters that array by the saved flags and by
 * fields such as acquisition element, ingredient and upgrade type. Unlocking an upgrade also
 * unlocks its chain of peer upgrades. Purchased IAP upgrades are mapped back to their store by
 * searching the three arrays. The game manager reference is used only to check whether an
 * acquisition element is available and to read remote base prices.
 */
using System.Collections.Generic;
using UnityEngine;


public class OneburgerUpgradeManager
{
    readonly OneburgerGameManager oneburgerGame;

    public OneburgerUpgradeManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }

    #region list getter

    /// <summary>
    /// Any store other than the three known ones yields null, and the other methods treat null as
    /// an empty list.
    /// </summary>
    public OneBurgerUpdateElement[] GetUpgradeListByStore(OneburgerStoreType store)
    {
        OneBurgerUpdateElement[] list = null;
        if (store == OneburgerStoreType.LITTLE_STORE)
        {
            list = OneBurgerUpdateElement.Store1_List;
        }
        else if (store == OneburgerStoreType.MEDIUM_STORE)
        {
            list = OneBurgerUpdateElement.Store2_List;
        }
        else if (store == OneburgerStoreType.BIG_STORE)
        {
            list = OneBurgerUpdateElement.Store3_List;
        }
        return list;
    }

    public int GetUpgradeCountByStore(OneburgerStoreType store)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return 0; }
        return list.Length;
    }

    /// <summary>
    /// Counts unlocked upgrades but skips IAP ones, so purchased upgrades do not add to this total.
    /// </summary>
    public int GetAvaiableUpgradeCountByStore(OneburgerStoreType store)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return 0; }
        int count = 0;
        foreach (var item in list)
        {
            if (!IsAvailableUpgrade(store, item))
                continue;
            if (item.isIapUpgrade)
                continue;
            count++;
        }
        return count;
    }

    #endregion list getter

    #region bool

    public bool IsAvailableUpgrade(OneburgerStoreType store, int ordinal)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        // Out-of-range ordinals, including negative ones, count as locked instead of throwing.
        if (list == null || ordinal < 0 || list.Length <= ordinal) { return false; }
        if (IsAvailableUpgrade(store, list[ordinal])) { return true; }

        return false;
    }

    public bool IsAvailableUpgrade(OneburgerStoreType store, OneBurgerUpdateElement upgrade)
    {
        if (store == null || upgrade == null) { return false; }
        // A missing key reads as 0, so an upgrade that was never saved is locked. Only the exact
        // value 1 means unlocked.
        return PlayerPrefs.GetInt(store.StoreId + "_" + upgrade.Name, 0) == 1;
    }

    #endregion bool

    public void SetUpgradeAsAvailable(OneburgerStoreType store, OneBurgerUpdateElement upgrade)
    {
        // The early return also ends the peer recursion if a chain loops back. For example, if A's
        // peer is B and B's peer is A, then A is set, B is set, and the second visit to A returns.
        if (PlayerPrefs.GetInt(store.StoreId + "_" + upgrade.Name) == 1) { return; }

        PlayerPrefs.SetInt(store.StoreId + "_" + upgrade.Name, 1);
        if (upgrade.UpgradePeer != null)
        {
            SetUpgradeAsAvailable(store, upgrade.UpgradePeer);
        }
    }

    public void SetUpgradeAsAvailable(OneburgerStoreType store, int ordinal)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return; }
        if (ordinal < 0 || ordinal >= list.Length) { return; }

        SetUpgradeAsAvailable(store, list[ordinal]);
    }

    /// <summary>
    /// Returns the first upgrade in list order that is locked, is not a peer, and belongs to the
    /// given acquisition element. If it has an upgrade dependence, that upgrade must already be
    /// unlocked. So the array order defines the upgrade progression.
    /// </summary>
    public OneBurgerUpdateElement GetNextUpgrade(OneburgerStoreType store, OneBurgerAcquisitionElements acquisitionElement)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return null; }

        foreach (var item in list)
        {
            if (item.IsPeerUpgrade)
                continue;
            if (item.AcquisitionDependence != acquisitionElement)
                continue;
            if (IsAvailableUpgrade(store, item))
                continue;
            if (item.UpgradeDependence != null && !IsAvailableUpgrade(store, item.UpgradeDependence))
                continue;
            return item;
        }
        return null;
    }

    /// <summary>
    /// Sums UpgradeValueAdjust over the unlocked upgrades matching the ingredient and upgrade type.
    /// A null acquisitionElement turns off that filter. For example, two matching unlocked upgrades
    /// with adjusts 5 and 3 give 8.
    /// </summary>
    public int GetUpgradeAdjustValue(OneburgerStoreType store, OneburgerAcquisitionUpgradeType upgradeType, OneburgerIngredientType ingredient, OneBurgerAcquisitionElements acquisitionElement)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        int val = 0;
        if (list == null) { return val; }

        foreach (var item in list)
        {
            if (item.IngredientUpgrade != ingredient)
                continue;
            if (!IsAvailableUpgrade(store, item))
                continue;
            if (item.UpgradeType != upgradeType)
                continue;
            if (acquisitionElement != null && acquisitionElement != item.AcquisitionDependence)
                continue;
            val += item.UpgradeValueAdjust;
        }
        return val;
    }

    /// <summary>
    /// Returns the highest UpgradeNumber among the element's unlocked upgrades, not a count. For
    /// example, unlocked numbers 1 and 3 give 3. It returns 0 when none is unlocked or the element
    /// is null.
    /// </summary>
    public int GetPositionUpgradeNum(OneburgerStoreType store, OneBurgerAcquisitionElements acquisitionElement)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        int val = 0;
        if (list == null || acquisitionElement == null) { return val; }

        foreach (var item in list)
        {
            if (!IsAvailableUpgrade(store, item))
                continue;
            if (acquisitionElement != item.AcquisitionDependence)
                continue;

            if (val < item.UpgradeNumber)
            {
                val = item.UpgradeNumber;
            }
        }
        return val;
    }

    /// <summary>
    /// Only the first upgrade in the list that introduces this ingredient decides the result. If
    /// the list has no such upgrade, or the store is unknown, the ingredient counts as available.
    /// </summary>
    public bool isAvaiableIngredientUpgrade(OneburgerStoreType store, OneburgerIngredientType ingredient)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return true; }

        foreach (var item in list)
        {
            if (!item.NewIngredientAvailable)
                continue;
            if (item.IngredientUpgrade != ingredient)
                continue;
            if (!IsAvailableUpgrade(store, item))
                return false;
            return true;
        }
        return true;
    }

    public int GetIapUpgradeCountByStore(OneburgerStoreType store)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return 0; }
        int count = 0;
        foreach (var item in list)
        {
            if (item.isIapUpgrade)
                count++;
        }
        return count;
    }

    /// <summary>
    /// If an upgrade is not found in any store list, the method returns at once, so the items after
    /// it are not unlocked.
    /// </summary>
    public void SetIapUpgradeAsAvailable(List<OneBurgerUpdateElement> purchasedUpgrades)
    {
        foreach (var item in purchasedUpgrades)
        {
            OneburgerStoreType store = GetIapUpgradeStore(item);
            if (store == null) { return; }
            SetUpgradeAsAvailable(store, item);
        }
    }

    /// <summary>
    /// Compares by reference and checks the little, medium and big stores in that order. The first
    /// store whose array holds the upgrade wins.
    /// </summary>
    OneburgerStoreType GetIapUpgradeStore(OneBurgerUpdateElement upgrade)
    {
        foreach (var item in OneBurgerUpdateElement.Store1_List)
        {
            if (item == upgrade)
            {
                return OneburgerStoreType.LITTLE_STORE;
            }
        }
        foreach (var item in OneBurgerUpdateElement.Store2_List)
        {
            if (item == upgrade)
            {
                return OneburgerStoreType.MEDIUM_STORE;
            }
        }
        foreach (var item in OneBurgerUpdateElement.Store3_List)
        {
            if (item == upgrade)
            {
                return OneburgerStoreType.BIG_STORE;
            }
        }
        return null;
    }

    /// <summary>
    /// Get the unavaiable upgrade, that has the lowest price. Is considering the actual aqusition type, and aviable upgrades
    /// </summary>
    public OneBurgerUpdateElement GetUnavaiableUpgradeWithLowerPrice(OneburgerStoreType store)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return null; }

        // Only meaningful once lowesElement is set, because the first priced candidate always
        // replaces it.
        int minPrice = -1;
        OneBurgerUpdateElement lowesElement = null;

        foreach (var item in list)
        {
            if (IsAvailableUpgrade(store, item))
                continue;
            // Upgrades whose acquisition element is not yet available in this store are never
            // offered, even if they are cheap.
            if (!oneburgerGame.acquisitionManager.IsAvailableElement(store, item.AcquisitionDependence))
                continue;
            int price = oneburgerGame.remoteConfigManager.GetUpgradeElementBasePrice(item);
            // Non-positive prices are skipped, so upgrades with no price are never chosen.
            if (price <= 0)
                continue;

            if (lowesElement == null)
            {
                lowesElement = item;
                minPrice = price;
            }
            else
            {
                // On a tie the earlier element is kept, so the first cheapest upgrade in list
                // order wins. For example, prices 40, 25, 25 select the second item.
                if (minPrice > 0 && minPrice <= price)
                    continue;
                lowesElement = item;
                minPrice = price;
            }
        }

        return lowesElement;
    }

    /// <summary>
    /// Matches names with string.Equals, which is case-sensitive, and returns the first match. It
    /// returns null when no name matches.
    /// </summary>
    public OneBurgerUpdateElement GetElementByName(OneburgerStoreType store, string elementName)
    {
        OneBurgerUpdateElement[] list = GetUpgradeListByStore(store);
        if (list == null) { return null; }

        foreach (var item in list)
        {
            if (!item.Name.Equals(elementName))
                continue;
            return item;
        }
        return null;
    }
}
