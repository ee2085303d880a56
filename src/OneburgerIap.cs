/*
 * Defines two closed catalogs, each a class with a private constructor whose only instances are
 * its own static readonly fields. The first catalog lists in-app purchase items: consumable coin
 * packs and non-consumable instant upgrades for three stores, each upgrade tied to one
 * OneBurgerUpdateElement. The second catalog gives each ingredient a lowercase name and an integer
 * base price. Each class gathers its instances in a values array, which the lookups scan linearly,
 * so static initialization must have filled that array before any lookup runs.
 */
using UnityEngine;
using System;

/// <summary>
/// Works like an enum with data: because the constructor is private, the only instances are the
/// static fields, so reference comparison between items is reliable.
/// </summary>
public class OneburgerIapPurchasableItemType {
    /// <summary>
    /// This is the key fromName matches against; string.Equals here is ordinal and case-sensitive,
    /// so "Small_Coin_Pack" finds nothing.
    /// </summary>
    public readonly string name;
    public readonly string appleProductId;
    /// <summary>
    /// Coins granted by the purchase: 500, 2500 or 5000 for the coin packs and 0 for every upgrade
    /// item.
    /// </summary>
    public readonly int coinsAmount;
    public readonly UnityEngine.Purchasing.ProductType type;
    /// <summary>
    /// Null for the coin packs and set for every upgrade item; fromUpgrade depends on the null to
    /// skip the coin packs.
    /// </summary>
    public readonly OneBurgerUpdateElement upgradeElement;

    /// <summary>
    /// Private so no other code can add items; a new product needs a new static field here plus an
    /// entry in values, or the lookups won't find it.
    /// </summary>
    private OneburgerIapPurchasableItemType(string name, string appleProductId, int coinsAmount, UnityEngine.Purchasing.ProductType type, OneBurgerUpdateElement UpgradeElement) {
        this.name = name;
        this.appleProductId = appleProductId;
        this.coinsAmount = coinsAmount;
        this.type = type; // either CONSUMABLE or NON_CONSUMABLE
        this.upgradeElement = UpgradeElement;
    }

    /// <summary>
    /// Scans values in order and returns the first item whose name equals the argument, or null
    /// when nothing matches; a null argument also yields null, since Equals(null) is false for
    /// every entry.
    /// </summary>
    public static OneburgerIapPurchasableItemType fromName(string iap_sku_name) {
        foreach (OneburgerIapPurchasableItemType p in OneburgerIapPurchasableItemType.values) {
            if (p.name.Equals(iap_sku_name)) {
                return p;
            }
        }
        return null;
    }

    /// <summary>
    /// Does the same scan as fromName and only reports whether an item was found.
    /// </summary>
    public static bool HasIapProduct(string iap_sku_name) {
        if (fromName(iap_sku_name) != null) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Finds the purchase item linked to an upgrade element by object identity rather than by
    /// value, returning null when no item refers to that exact instance.
    /// </summary>
    public static OneburgerIapPurchasableItemType fromUpgrade(OneBurgerUpdateElement upgradeElement) {
        foreach (OneburgerIapPurchasableItemType p in OneburgerIapPurchasableItemType.values) {
            // Without this skip, passing a null element would match small_coin_pack, since
            // ReferenceEquals(null, null) is true; with it, null input returns null.
            if (p.upgradeElement == null) { continue; }
            if (ReferenceEquals(p.upgradeElement, upgradeElement)) {
                return p;
            }
        }
        return null;
    }

    // For coins
    public static readonly OneburgerIapPurchasableItemType small_coin_pack = new OneburgerIapPurchasableItemType("small_coin_pack", "000", 500, UnityEngine.Purchasing.ProductType.Consumable, null);
    /// <summary>
    /// The three coin packs differ only in name and coinsAmount; the medium pack gives 5 times and
    /// the big pack 10 times the small pack's 500.
    /// </summary>
    public static readonly OneburgerIapPurchasableItemType medium_coin_pack = new OneburgerIapPurchasableItemType("medium_coin_pack", "000", 2500, UnityEngine.Purchasing.ProductType.Consumable, null);
    public static readonly OneburgerIapPurchasableItemType big_coin_pack = new OneburgerIapPurchasableItemType("big_coin_pack", "000", 5000, UnityEngine.Purchasing.ProductType.Consumable, null);

    // For upgrades
    public static readonly OneburgerIapPurchasableItemType store1_instant_burger_0 = new OneburgerIapPurchasableItemType("store1_instant_burger_0", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1);
    /// <summary>
    /// Each store's upgrade items follow one pattern: non-consumable, zero coins and a distinct
    /// OneBurgerUpdateElement, so fromUpgrade maps each element back to exactly one item.
    /// </summary>
    public static readonly OneburgerIapPurchasableItemType store1_instant_burger_1 = new OneburgerIapPurchasableItemType("store1_instant_burger_1", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_1);
    public static readonly OneburgerIapPurchasableItemType store1_instant_fryer = new OneburgerIapPurchasableItemType("store1_instant_fryer", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.FRYER_INSTANT_STORE_1);
    public static readonly OneburgerIapPurchasableItemType store1_instant_drink_machine = new OneburgerIapPurchasableItemType("store1_instant_drink_machine", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_1);

    /// <summary>
    /// Store 2 has seven upgrade items; its burger, fryer and drink entries reuse store 1's name
    /// pattern with a store2 prefix, and it adds icecream and mix items.
    /// </summary>
    public static readonly OneburgerIapPurchasableItemType store2_instant_burger_0 = new OneburgerIapPurchasableItemType("store2_instant_burger_0", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_burger_1 = new OneburgerIapPurchasableItemType("store2_instant_burger_1", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_burger_2 = new OneburgerIapPurchasableItemType("store2_instant_burger_2", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_fryer = new OneburgerIapPurchasableItemType("store2_instant_fryer", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.FRIES_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_drink_machine = new OneburgerIapPurchasableItemType("store2_instant_drink_machine", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_icecream = new OneburgerIapPurchasableItemType("store2_instant_icecream", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2);
    public static readonly OneburgerIapPurchasableItemType store2_instant_mix = new OneburgerIapPurchasableItemType("store2_instant_mix", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2);

    /// <summary>
    /// Store 3 has nine upgrade items, including a fourth burger slot and the sauce machine item,
    /// which none of the other stores have.
    /// </summary>
    public static readonly OneburgerIapPurchasableItemType store3_instant_burger_0 = new OneburgerIapPurchasableItemType("store3_instant_burger_0", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_burger_1 = new OneburgerIapPurchasableItemType("store3_instant_burger_1", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_1_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_burger_2 = new OneburgerIapPurchasableItemType("store3_instant_burger_2", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_2_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_burger_3 = new OneburgerIapPurchasableItemType("store3_instant_burger_3", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.HOT_PLATE_3_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_fryer = new OneburgerIapPurchasableItemType("store3_instant_fryer", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.FRIES_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_drink_machine = new OneburgerIapPurchasableItemType("store3_instant_drink_machine", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.DRINK_MACHINE_COKE_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_icecream = new OneburgerIapPurchasableItemType("store3_instant_icecream", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_instant_mix = new OneburgerIapPurchasableItemType("store3_instant_mix", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3);
    public static readonly OneburgerIapPurchasableItemType store3_sauce_machine = new OneburgerIapPurchasableItemType("store3_sauce_machine", "000", 0, UnityEngine.Purchasing.ProductType.NonConsumable, OneBurgerUpdateElement.SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3);


    /// <summary>
    /// Must stay below all the fields above: C# runs static initializers in textual order, so
    /// moving this array higher would fill it with nulls and make both lookups fail. Its 23 entries
    /// list every field, coin packs first.
    /// </summary>
    public static readonly OneburgerIapPurchasableItemType[] values = {
        small_coin_pack, medium_coin_pack, big_coin_pack,
        store1_instant_burger_0, store1_instant_burger_1, store1_instant_fryer, store1_instant_drink_machine,
        store2_instant_burger_0, store2_instant_burger_1, store2_instant_burger_2, store2_instant_fryer, store2_instant_drink_machine,
        store2_instant_icecream, store2_instant_mix,
        store3_instant_burger_0, store3_instant_burger_1, store3_instant_burger_2, store3_instant_burger_3, store3_instant_fryer, store3_instant_drink_machine,
        store3_instant_icecream, store3_instant_mix, store3_sauce_machine
    };
}


/// <summary>
/// An enum-like table of ingredient base prices, built with the same private-constructor pattern,
/// with no lookup helper; callers read a field directly or iterate values.
/// </summary>
public class OneburgerIngredientPriceType {
    public readonly string Name;
    /// <summary>
    /// A whole-number price, from 1 for bread and condiments up to 16 for the shake, the second
    /// soft drink upgrade and the nugget sauce.
    /// </summary>
    public readonly int BasePrice;

    private OneburgerIngredientPriceType(string name, int basePrice) {
        Name = name;
        BasePrice = basePrice;
    }

    public static readonly OneburgerIngredientPriceType BREAD = new OneburgerIngredientPriceType("bread", 1);
    public static readonly OneburgerIngredientPriceType TOMATO = new OneburgerIngredientPriceType("tomato", 2);
    public static readonly OneburgerIngredientPriceType LETTUCE = new OneburgerIngredientPriceType("lettuce", 2);
    public static readonly OneburgerIngredientPriceType BACON = new OneburgerIngredientPriceType("bacon", 3);
    public static readonly OneburgerIngredientPriceType CHEESE = new OneburgerIngredientPriceType("cheese", 3);
    public static readonly OneburgerIngredientPriceType MEAT = new OneburgerIngredientPriceType("meat", 8);
    public static readonly OneburgerIngredientPriceType KETCHUP = new OneburgerIngredientPriceType("ketchup", 1);
    public static readonly OneburgerIngredientPriceType MUSTARD = new OneburgerIngredientPriceType("mustard", 1);
    public static readonly OneburgerIngredientPriceType SOFTDRINK = new OneburgerIngredientPriceType("softdrink", 12);
    public static readonly OneburgerIngredientPriceType FRIES = new OneburgerIngredientPriceType("fries", 10);
    public static readonly OneburgerIngredientPriceType SAUSAGE = new OneburgerIngredientPriceType("sausage", 9);
    public static readonly OneburgerIngredientPriceType SOFTDRINK_UP_1 = new OneburgerIngredientPriceType("softdrink_up_1", 14);
    public static readonly OneburgerIngredientPriceType SHAKE = new OneburgerIngredientPriceType("shake", 16);
    public static readonly OneburgerIngredientPriceType NUGGET = new OneburgerIngredientPriceType("nugget", 11);
    public static readonly OneburgerIngredientPriceType ONION = new OneburgerIngredientPriceType("onion", 3);
    public static readonly OneburgerIngredientPriceType PICKLES = new OneburgerIngredientPriceType("pickles", 3);
    public static readonly OneburgerIngredientPriceType MAYONNAISE = new OneburgerIngredientPriceType("mayonnaise", 2);
    public static readonly OneburgerIngredientPriceType SOFTDRINK_UP_2 = new OneburgerIngredientPriceType("softdrink_up_2", 16);
    public static readonly OneburgerIngredientPriceType SAUCE_FRIES = new OneburgerIngredientPriceType("sauce_fries", 14);
    public static readonly OneburgerIngredientPriceType SAUCE_NUGGET = new OneburgerIngredientPriceType("sauce_nugget", 16);

    /// <summary>
    /// Lists all 20 price fields, in an order that differs from how they are declared above, so
    /// code that iterates this array sees, for example, SOFTDRINK before KETCHUP. Like the purchase
    /// array, it must stay below the fields it references.
    /// </summary>
    public static readonly OneburgerIngredientPriceType[] values = {
            BREAD, TOMATO, LETTUCE, BACON, CHEESE, MEAT, SOFTDRINK, FRIES, KETCHUP, MUSTARD, SAUSAGE, NUGGET, SOFTDRINK_UP_1, ONION, MAYONNAISE, SOFTDRINK_UP_2,
            SAUCE_FRIES, SAUCE_NUGGET, SHAKE, PICKLES
    };
}
