/*
 * Tracks which purchasable elements of each store the player has unlocked. The unlock flags are
 * kept in PlayerPrefs under a key built from the store id and the element name. Element lists come
 * from static per-store arrays, and elements flagged StartWith count as unlocked without any
 * stored flag. Ingredient availability combines the game manager's selected store, a per-store
 * ingredient check, an unlocked acquisition element and an upgrade from the game's upgrade
 * manager. Price queries ask the game's remote config manager for base prices to find the cheapest
 * locked element.
 */
using UnityEngine;

public class OneburgerAcquisitionManager {

    /// <summary>
    /// Shared game manager; supplies selectedStore, upgradeManager and remoteConfigManager to the
    /// methods below.
    /// </summary>
    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerAcquisitionManager(OneburgerGameManager oneburgerGame) {
        this.oneburgerGame = oneburgerGame;
    }

    /// <summary>
    /// Only the three store types map to a list; any other value yields null, which the callers
    /// turn into 0, false, null or no action.
    /// </summary>
    public OneBurgerAcquisitionElements[] GetAcquisitionListByStore(OneburgerStoreType store) {
        OneBurgerAcquisitionElements[] result = null;
        if(store == OneburgerStoreType.LITTLE_STORE) {
            result = OneBurgerAcquisitionElements.Store1_List;
        } else if(store == OneburgerStoreType.MEDIUM_STORE) {
            result = OneBurgerAcquisitionElements.Store2_List;
        } else if(store == OneburgerStoreType.BIG_STORE) {
            result = OneBurgerAcquisitionElements.Store3_List;
        }
        return result;
    }

    /// <summary>
    /// With includeStartWith false only elements that must be bought are counted, e.g. a list of 5
    /// with 2 StartWith gives 5 or 3.
    /// </summary>
    public int GetAcquisitionCountByStore(OneburgerStoreType store, bool includeStartWith) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null) {
            return 0;
        }
        if(includeStartWith) {
            return l.Length;
        }

        int counter = 0;
        foreach(OneBurgerAcquisitionElements e in l) {
            if (!e.StartWith)
                counter++;
        }
        return counter;
    }

    /// <summary>
    /// StartWith elements always pass IsAvailableElement, so includeStartWith only decides whether
    /// those free elements add to the count of unlocked ones.
    /// </summary>
    public int GetAvailableElementCount(OneburgerStoreType store, bool includeStartWith) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null) {
            return 0;
        }

        int counter = 0;
        foreach(OneBurgerAcquisitionElements e in l) {
            if(e.StartWith && !includeStartWith) {
                continue;
            }
            if(!IsAvailableElement(store, e)) {
                continue;
            }
            counter++;
        }
        return counter;
    }

    /// <summary>
    /// ordinal is an index into the store's list; an index at or past the end gives false.
    /// </summary>
    public bool IsAvailableElement(OneburgerStoreType store, int ordinal) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null || l.Length <= ordinal) {
            return false;
        }
        if(IsAvailableElement(store, l[ordinal])) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns at the first SIDES ingredient that passes IsAvailableIngredient; false if none does.
    /// </summary>
    public bool HasAnyAvailableSide() {
        foreach(OneburgerIngredientType i in OneburgerIngredientType.values) {
            if (i.DeliverableType != OneburguerDeliverableType.SIDES) {
                continue;
            }
            if(!IsAvailableIngredient(i)) {
                continue;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same scan as HasAnyAvailableSide, but for DRINK ingredients.
    /// </summary>
    public bool HasAnyAvailableDrink() {
        foreach(OneburgerIngredientType i in OneburgerIngredientType.values) {
            if (i.DeliverableType != OneburguerDeliverableType.DRINK) {
                continue;
            }
            if(!IsAvailableIngredient(i)) {
                continue;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks run in order: deliverable type, selected store, per-store ingredient check, then
    /// dependencies. The debug flag is only read after the store checks, so it cannot make an
    /// ingredient available in a store that lacks it.
    /// </summary>
    public bool IsAvailableIngredient(OneburgerIngredientType ingredient) {
        if (ingredient == null || ingredient.DeliverableType == OneburguerDeliverableType.NOT_DELIVERABLE) {
            return false;
        }

        if (oneburgerGame.selectedStore == null) {
            return false;
        }

        if (!OneburgerIngredientType.isIngredientAvaiableAtStore(oneburgerGame.selectedStore, ingredient)) {
            return false;
        }

        // With no dependencies the ingredient is available as soon as the store checks pass.
        if (ingredient.DeliveryElementDependence == null && ingredient.UpgradeDependence == null) {
            return true;
        }
        
        if(OneburgerConfigDebug.is_DEBUG_FORCE_SHOW_ALL_ELEMENTS()) {
            return true;
        }
        
        
        // Each flag ends true when its dependency is absent or met; the ingredient needs both.
        bool result_thruDeliveryDependence = false;
        bool result_thruUpgradeDependence = false;


        // Met when any element in the selected store's list has the dependency's type and is
        // unlocked.
        if(ingredient.DeliveryElementDependence != null) {
            OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(oneburgerGame.selectedStore);

            foreach(OneBurgerAcquisitionElements e in l) {
                if(e.AcquisitionElementType != ingredient.DeliveryElementDependence) {
                    continue;
                }
                if(IsAvailableElement(oneburgerGame.selectedStore, e)) {
                    result_thruDeliveryDependence = true;
                    break;
                }
            }
        } else {
            result_thruDeliveryDependence = true;
        }

        // Met when the dependency is in the store's upgrade list and the upgrade manager reports
        // it available; matching is by reference inequality.
        if(ingredient.UpgradeDependence != null) {
            OneBurgerUpdateElement[] lu = oneburgerGame.upgradeManager.GetUpgradeListByStore(oneburgerGame.selectedStore);

            foreach(OneBurgerUpdateElement e in lu) {
                if(e != ingredient.UpgradeDependence) {
                    continue;
                }
                if(oneburgerGame.upgradeManager.IsAvailableUpgrade(oneburgerGame.selectedStore, e)) {
                    result_thruUpgradeDependence = true;
                    break;
                }
            }
        } else {
            result_thruUpgradeDependence = true;
        }
        
        
        if(result_thruUpgradeDependence && result_thruDeliveryDependence) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A name not found in the store's list counts as available, so unknown names are never
    /// blocked.
    /// </summary>
    public bool IsAvailableElement(OneburgerStoreType store, string elementName) {
        if (OneburgerConfigDebug.is_DEBUG_FORCE_SHOW_ALL_ELEMENTS()) {
            return true;
        } 
        
        OneBurgerAcquisitionElements el = GetElementByName(store, elementName);
        
        if (el == null) {
            return true;
        }
        
        return IsAvailableElement(store, el);
    }
    
    public bool IsHideElement(OneburgerStoreType store, string elementName) {
        OneBurgerAcquisitionElements el = GetElementByName(store, elementName);
        return el.AcquisitionElementType.HideBlockedElement;
    }
    
    public bool IsHideElement(OneburgerStoreType store, OneBurgerAcquisitionElements element) {
        return element.AcquisitionElementType.HideBlockedElement;
    }

    public OneBurgerAcquisitionElements GetAcquisitionElement(OneburgerStoreType store, string elementName) {
        return GetElementByName(store, elementName);
    }

    /// <summary>
    /// Exact, case-sensitive match; the first element with that name is returned, null if none.
    /// </summary>
    public OneBurgerAcquisitionElements GetElementByName(OneburgerStoreType store, string elementName) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if (l == null) {
            return null;
        }

        foreach (OneBurgerAcquisitionElements e in l) {
            if (!e.Name.Equals(elementName)) {
                continue;
            }
            return e;
        }
        return null;
    }

    /// <summary>
    /// An element is unlocked when its PlayerPrefs key "STORE_&lt;StoreId&gt;_&lt;Name&gt;" holds
    /// 1; a missing key reads as 0, i.e. locked.
    /// </summary>
    public bool IsAvailableElement(OneburgerStoreType store, OneBurgerAcquisitionElements element) {
        if(element.StartWith) {
            return true;
        }

        return PlayerPrefs.GetInt("STORE_" + store.StoreId + "_" + element.Name, 0) == 1;
    }

    /// <summary>
    /// Writes the same key IsAvailableElement reads; StartWith elements count as unlocked whether
    /// or not this is called.
    /// </summary>
    public void SetElementAsAvailable(OneburgerStoreType store, OneBurgerAcquisitionElements element) {
        PlayerPrefs.SetInt("STORE_" + store.StoreId + "_" + element.Name, 1);
    }

    /// <summary>
    /// An ordinal outside 0..Length-1 or an unknown store is ignored without error.
    /// </summary>
    public void SetElementAsAvailable(OneburgerStoreType store, int ordinal) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null) {
            return;
        }
        if(ordinal < 0 || ordinal >= l.Length) {
            return;
        }
        SetElementAsAvailable(store, l[ordinal]);
    }

    /// <summary>
    /// Sums FinalDayEarnPercentAdjust over unlocked FURNITURE elements only, e.g. unlocked
    /// furniture with 5 and 10 plus a locked one with 20 gives 15.
    /// </summary>
    public int GetFurnitureFinalDayPercentAdjust(OneburgerStoreType store) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null) {
            return 0;
        }

        int percentAdjust = 0;

        foreach(OneBurgerAcquisitionElements e in l) {
            if(e.AcquisitionElementType.AcquisitionType != OneburguerAcquisitionType.FURNITURE) {
                continue;
            }
            if(!IsAvailableElement(store, e)) {
                continue;
            }
            percentAdjust += e.AcquisitionElementType.FinalDayEarnPercentAdjust;
        }
        return percentAdjust;
    }

    /// <summary>
    /// Picks the locked element with the lowest positive base price; elements priced 0 or less are
    /// skipped. Since lower is positive once result is set, ties keep the earlier element: prices
    /// 30, 20, 20 select the second.
    /// </summary>
    public OneBurgerAcquisitionElements GetUnavaiableAcquisitionWithLowerPrice(OneburgerStoreType store) {
        OneBurgerAcquisitionElements[] l = GetAcquisitionListByStore(store);
        if(l == null) {
            return null;
        }
        int lower = -1;
        OneBurgerAcquisitionElements result = null;
        foreach(OneBurgerAcquisitionElements e in l) {
            if(IsAvailableElement(store, e)) {
                continue;
            }
            int p = oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(e.AcquisitionElementType);
            if(p <= 0) {
                continue;
            }
            if(result == null) {
                result = e;
                lower = p;
            } else {
                if(lower > 0 && lower <= p) {
                    continue;
                }
                result = e;
                lower = p;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns 0 when no locked element has a positive price, otherwise that element's base price
    /// fetched again from remote config.
    /// </summary>
    public int GetUnavaiableAcquisitionLowerPrice(OneburgerStoreType store) {
        OneBurgerAcquisitionElements e = GetUnavaiableAcquisitionWithLowerPrice(store);
        if(e == null) {
            return 0;
        }
        return oneburgerGame.remoteConfigManager.GetAcquisitionElementBasePrice(e.AcquisitionElementType);
    }

}
