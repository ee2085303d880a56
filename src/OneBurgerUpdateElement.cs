using System;

/// <summary>
/// A buyable upgrade of a kitchen item; like the acquisition items, one static instance can sit in
/// several store lists, and its unlock is kept per store under the key StoreId_Name. The
/// _INSTANT_STORE_n entries are sold through billing, so each belongs to exactly one store list.
/// </summary>
public class OneBurgerUpdateElement
{
    /// <summary>
    /// The field name of the instance; it is also the PlayerPrefs key and the name a saved quest
    /// keeps, so keep the two equal.
    /// </summary>
    public readonly string Name;
    /// <summary>
    /// The item whose station shows this upgrade, never null. Speed upgrades only count on a
    /// station holding this item, so peers name the same item as their partner.
    /// </summary>
    public readonly OneBurgerAcquisitionElements AcquisitionDependence;
    public readonly OneburgerAcquisitionUpgradeType UpgradeType;
    /// <summary>
    /// SPEED: seconds added to the ingredient's TransformTimeSec, so negative is faster; an instant
    /// upgrade takes off one second more than the whole time, which leaves a negative total on its
    /// own. PROFIT: coins added to the ingredient's price.
    /// </summary>
    public readonly int UpgradeValueAdjust;
    /// <summary>
    /// The item's level once this upgrade is owned; levels run 1, 2, ... along each item's chain,
    /// and the station shows the highest level owned.
    /// </summary>
    public readonly int UpgradeNumber;
    /// <summary>
    /// The upgrade that has to be owned before this one is offered: the one before it in the chain.
    /// </summary>
    public readonly OneBurgerUpdateElement UpgradeDependence;
    /// <summary>
    /// Unlocked together with this one. The peer is declared above its partner and marked
    /// IsPeerUpgrade, so it is never offered alone.
    /// </summary>
    public readonly OneBurgerUpdateElement UpgradePeer;
    public readonly bool IsPeerUpgrade;
    /// <summary>
    /// The upgrade makes its ingredient orderable (the lemon and tropical drinks).
    /// </summary>
    public readonly bool NewIngredientAvailable;
    public readonly bool isIapUpgrade;
    /// <summary>
    /// In coins, before the store's DeliveryPriceMultiplier. 0 for the billing ones and for peers,
    /// whose cost is in their partner's price.
    /// </summary>
    public readonly int BasePrice;

    readonly Func<OneburgerIngredientType> ingredientUpgrade;

    /// <summary>
    /// The ingredient the upgrade acts on: the raw form at the station for SPEED, the delivered form
    /// for PROFIT. OneburgerIngredientType's lemon and tropical drinks point back at this class, so
    /// the ingredient table is read here, when asked, and never while this class is built: both
    /// links then hold whichever class is touched first.
    /// </summary>
    public OneburgerIngredientType IngredientUpgrade
    {
        get { return ingredientUpgrade == null ? null : ingredientUpgrade(); }
    }

    OneBurgerUpdateElement(string name, OneBurgerAcquisitionElements acquisitionDependence, Func<OneburgerIngredientType> ingredientUpgrade,
        OneburgerAcquisitionUpgradeType upgradeType, int upgradeValueAdjust, int upgradeNumber, int basePrice,
        OneBurgerUpdateElement upgradeDependence = null, OneBurgerUpdateElement upgradePeer = null, bool isPeerUpgrade = false,
        bool newIngredientAvailable = false, bool isIapUpgrade = false)
    {
        Name = name;
        AcquisitionDependence = acquisitionDependence;
        this.ingredientUpgrade = ingredientUpgrade;
        UpgradeType = upgradeType;
        UpgradeValueAdjust = upgradeValueAdjust;
        UpgradeNumber = upgradeNumber;
        BasePrice = basePrice;
        UpgradeDependence = upgradeDependence;
        UpgradePeer = upgradePeer;
        IsPeerUpgrade = isPeerUpgrade;
        NewIngredientAvailable = newIngredientAvailable;
        this.isIapUpgrade = isIapUpgrade;
    }

    /**
     * Ingredients: +1 coin each. Price: the item's acquisition price + 100, or 200 where the item
     * is free to own. TOMATO_V2 sits on TOMATO, which only store 1 lists (stores 2 and 3 hold
     * TOMATO_2), so it is a store 1 upgrade.
     */
    public static readonly OneBurgerUpdateElement CHEESE_V2 = new OneBurgerUpdateElement(nameof(CHEESE_V2), OneBurgerAcquisitionElements.CHEESE,
        () => OneburgerIngredientType.CHEESE, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 400);
    public static readonly OneBurgerUpdateElement TOMATO_V2 = new OneBurgerUpdateElement(nameof(TOMATO_V2), OneBurgerAcquisitionElements.TOMATO,
        () => OneburgerIngredientType.TOMATO, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 280);
    public static readonly OneBurgerUpdateElement LETTUCE_V2 = new OneBurgerUpdateElement(nameof(LETTUCE_V2), OneBurgerAcquisitionElements.LETTUCE,
        () => OneburgerIngredientType.LETTUCE, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 200);
    public static readonly OneBurgerUpdateElement BACON_V2 = new OneBurgerUpdateElement(nameof(BACON_V2), OneBurgerAcquisitionElements.BACON,
        () => OneburgerIngredientType.BACON, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 500);
    public static readonly OneBurgerUpdateElement KETCHUP_V2 = new OneBurgerUpdateElement(nameof(KETCHUP_V2), OneBurgerAcquisitionElements.KETCHUP,
        () => OneburgerIngredientType.KETCHUP, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 200);
    public static readonly OneBurgerUpdateElement MUSTARD_V2 = new OneBurgerUpdateElement(nameof(MUSTARD_V2), OneBurgerAcquisitionElements.MUSTARD,
        () => OneburgerIngredientType.MUSTARD, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 200);
    /// <summary>
    /// Orders hold the cooked forms, so the meat and sausage upgrades act on READY_MEAT and
    /// READY_SAUSAGE.
    /// </summary>
    public static readonly OneBurgerUpdateElement MEAT_V2 = new OneBurgerUpdateElement(nameof(MEAT_V2), OneBurgerAcquisitionElements.MEAT,
        () => OneburgerIngredientType.READY_MEAT, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 200);
    public static readonly OneBurgerUpdateElement BREAD_V2 = new OneBurgerUpdateElement(nameof(BREAD_V2), OneBurgerAcquisitionElements.BREAD,
        () => OneburgerIngredientType.BREAD, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 200);
    public static readonly OneBurgerUpdateElement SAUSAGE_V2 = new OneBurgerUpdateElement(nameof(SAUSAGE_V2), OneBurgerAcquisitionElements.SAUSAGE,
        () => OneburgerIngredientType.READY_SAUSAGE, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 700);
    public static readonly OneBurgerUpdateElement BLUE_CHEESE_V2 = new OneBurgerUpdateElement(nameof(BLUE_CHEESE_V2), OneBurgerAcquisitionElements.BLUECHEESE,
        () => OneburgerIngredientType.BLUE_CHEESE, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 450);
    public static readonly OneBurgerUpdateElement JAMON_V2 = new OneBurgerUpdateElement(nameof(JAMON_V2), OneBurgerAcquisitionElements.JAMON,
        () => OneburgerIngredientType.JAMON, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 500);
    public static readonly OneBurgerUpdateElement ONION_V2 = new OneBurgerUpdateElement(nameof(ONION_V2), OneBurgerAcquisitionElements.ONION,
        () => OneburgerIngredientType.ONION, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 450);
    public static readonly OneBurgerUpdateElement PICKLES_V2 = new OneBurgerUpdateElement(nameof(PICKLES_V2), OneBurgerAcquisitionElements.PICKLES,
        () => OneburgerIngredientType.PICKLES, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 450);
    public static readonly OneBurgerUpdateElement MAYONNAISE_V2 = new OneBurgerUpdateElement(nameof(MAYONNAISE_V2), OneBurgerAcquisitionElements.MAYONNAISE,
        () => OneburgerIngredientType.MAYONNAISE, OneburgerAcquisitionUpgradeType.PROFIT, 1, 1, 300);

    /**
     * Machines: each item's chain is coin levels, then its instant level sold through billing.
     * Coin level n costs the item's price + 100 + 300 * (n - 1), so the cheapest locked upgrade of
     * a chain is always its next one.
     */
    /// <summary>
    /// The hot plates cook MEAT (5 s); one coin level takes 2 s off. Sausage is not sped up.
    /// </summary>
    public static readonly OneBurgerUpdateElement HOT_PLATE_0_V2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_0_V2), OneBurgerAcquisitionElements.HOT_PLATE_0,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 600);
    public static readonly OneBurgerUpdateElement HOT_PLATE_1_V2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_1_V2), OneBurgerAcquisitionElements.HOT_PLATE_1,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 600);
    public static readonly OneBurgerUpdateElement HOT_PLATE_2_V2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_2_V2), OneBurgerAcquisitionElements.HOT_PLATE_2,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 600);
    public static readonly OneBurgerUpdateElement HOT_PLATE_3_V2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_3_V2), OneBurgerAcquisitionElements.HOT_PLATE_3,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 600);

    /// <summary>
    /// The drink machine fills EMPTY_COKE_CUP in 5 s; three coin levels take 1 s off each. The other
    /// flavours keep their time.
    /// </summary>
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_V2 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_V2), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -1, 1, 900);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_V3 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_V3), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -1, 2, 1200, DRINK_MACHINE_COKE_V2);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_V4 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_V4), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -1, 3, 1500, DRINK_MACHINE_COKE_V3);
    /// <summary>
    /// New flavours (lemon in stores 2 and 3, tropical in store 3): the higher drink price is in the
    /// drink's own price type, so the adjust is 0.
    /// </summary>
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_LEMON = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_LEMON), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.FULL_LEMON_CUP, OneburgerAcquisitionUpgradeType.PROFIT, 0, 4, 1800, DRINK_MACHINE_COKE_V4, newIngredientAvailable: true);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_TROPICAL = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_TROPICAL), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.FULL_TROPICAL_CUP, OneburgerAcquisitionUpgradeType.PROFIT, 0, 5, 2100, DRINK_MACHINE_LEMON, newIngredientAvailable: true);
    /// <summary>
    /// Its gain is the second tap the machine shows at this level, not a shorter time.
    /// </summary>
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_TWO_TAPS = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_TWO_TAPS), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        null, OneburgerAcquisitionUpgradeType.SPEED, 0, 6, 2400, DRINK_MACHINE_TROPICAL);

    /// <summary>
    /// Fryers fry for 8 s; each coin level takes 2 s off. Store 1 fries only (RAW_FRY). Store 2's
    /// fryer also fries RAW_NUGGET, store 3's fries RAW_FRY_V2 and RAW_NUGGET_V2 (the _2_ entries);
    /// there the nugget upgrade is the peer of the fries one.
    /// </summary>
    public static readonly OneBurgerUpdateElement FRYER_V2 = new OneBurgerUpdateElement(nameof(FRYER_V2), OneBurgerAcquisitionElements.FRYER_MACHINE,
        () => OneburgerIngredientType.RAW_FRY, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 800);
    public static readonly OneBurgerUpdateElement NUGGET_FRYER_V2 = new OneBurgerUpdateElement(nameof(NUGGET_FRYER_V2), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_NUGGET, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 0, isPeerUpgrade: true);
    public static readonly OneBurgerUpdateElement FRIES_FRYER_V2 = new OneBurgerUpdateElement(nameof(FRIES_FRYER_V2), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 800, upgradePeer: NUGGET_FRYER_V2);
    public static readonly OneBurgerUpdateElement NUGGET_FRYER_V3 = new OneBurgerUpdateElement(nameof(NUGGET_FRYER_V3), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_NUGGET, OneburgerAcquisitionUpgradeType.SPEED, -2, 2, 0, NUGGET_FRYER_V2, isPeerUpgrade: true);
    public static readonly OneBurgerUpdateElement FRIES_FRYER_V3 = new OneBurgerUpdateElement(nameof(FRIES_FRYER_V3), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY, OneburgerAcquisitionUpgradeType.SPEED, -2, 2, 1100, FRIES_FRYER_V2, NUGGET_FRYER_V3);
    public static readonly OneBurgerUpdateElement NUGGET_FRYER_2_V2 = new OneBurgerUpdateElement(nameof(NUGGET_FRYER_2_V2), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_NUGGET_V2, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 0, isPeerUpgrade: true);
    public static readonly OneBurgerUpdateElement FRIES_FRYER_2_V2 = new OneBurgerUpdateElement(nameof(FRIES_FRYER_2_V2), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY_V2, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 800, upgradePeer: NUGGET_FRYER_2_V2);
    public static readonly OneBurgerUpdateElement NUGGET_FRYER_2_V3 = new OneBurgerUpdateElement(nameof(NUGGET_FRYER_2_V3), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_NUGGET_V2, OneburgerAcquisitionUpgradeType.SPEED, -2, 2, 0, NUGGET_FRYER_2_V2, isPeerUpgrade: true);
    public static readonly OneBurgerUpdateElement FRIES_FRYER_2_V3 = new OneBurgerUpdateElement(nameof(FRIES_FRYER_2_V3), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY_V2, OneburgerAcquisitionUpgradeType.SPEED, -2, 2, 1100, FRIES_FRYER_2_V2, NUGGET_FRYER_2_V3);

    /// <summary>
    /// The ice-cream tap fills EMPTY_CHOCOLATE_SHAKE_CUP and the mixer mixes MIXING_CHOCOLATE_SHAKE_CUP,
    /// 5 s each; each upgrade takes 2 s off. Strawberry keeps its time.
    /// </summary>
    public static readonly OneBurgerUpdateElement SHAKE_MACHINE_CHOCOLATE = new OneBurgerUpdateElement(nameof(SHAKE_MACHINE_CHOCOLATE), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.EMPTY_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 950);
    public static readonly OneBurgerUpdateElement SHAKE_MIX_CHOCOLATE = new OneBurgerUpdateElement(nameof(SHAKE_MIX_CHOCOLATE), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.MIXING_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -2, 2, 1250, SHAKE_MACHINE_CHOCOLATE);

    /// <summary>
    /// PESTO is the art's name for the cheddar sauce, so this speeds up NUGGET_WITHOUT_CHEDDAR (5 s)
    /// by 2 s. The sauce machine is free to own; it is priced like the fryer whose sides it sauces.
    /// </summary>
    public static readonly OneBurgerUpdateElement SAUCE_MACHINE_PESTO_NUGGET_V2 = new OneBurgerUpdateElement(nameof(SAUCE_MACHINE_PESTO_NUGGET_V2), OneBurgerAcquisitionElements.SAUCE_MACHINE,
        () => OneburgerIngredientType.NUGGET_WITHOUT_CHEDDAR, OneburgerAcquisitionUpgradeType.SPEED, -2, 1, 800);

    /**
     * Instant upgrades, sold through billing (OneburgerIap): the last level of their item's chain
     * in one store, after the coin levels listed there.
     */
    public static readonly OneBurgerUpdateElement HOT_PLATE_0_INSTANT_STORE_1 = new OneBurgerUpdateElement(nameof(HOT_PLATE_0_INSTANT_STORE_1), OneBurgerAcquisitionElements.HOT_PLATE_0,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_0_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_1_INSTANT_STORE_1 = new OneBurgerUpdateElement(nameof(HOT_PLATE_1_INSTANT_STORE_1), OneBurgerAcquisitionElements.HOT_PLATE_1,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_1_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement FRYER_INSTANT_STORE_1 = new OneBurgerUpdateElement(nameof(FRYER_INSTANT_STORE_1), OneBurgerAcquisitionElements.FRYER_MACHINE,
        () => OneburgerIngredientType.RAW_FRY, OneburgerAcquisitionUpgradeType.SPEED, -9, 2, 0, FRYER_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_INSTANT_STORE_1 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_INSTANT_STORE_1), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 4, 0, DRINK_MACHINE_COKE_V4, isIapUpgrade: true);

    public static readonly OneBurgerUpdateElement HOT_PLATE_0_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_0_INSTANT_STORE_2), OneBurgerAcquisitionElements.HOT_PLATE_0,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_0_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_1_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_1_INSTANT_STORE_2), OneBurgerAcquisitionElements.HOT_PLATE_1,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_1_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_2_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(HOT_PLATE_2_INSTANT_STORE_2), OneBurgerAcquisitionElements.HOT_PLATE_2,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_2_V2, isIapUpgrade: true);
    /// <summary>
    /// Only the fries are named instant; the nuggets keep their coin levels.
    /// </summary>
    public static readonly OneBurgerUpdateElement FRIES_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(FRIES_INSTANT_STORE_2), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY, OneburgerAcquisitionUpgradeType.SPEED, -9, 3, 0, FRIES_FRYER_V3, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_INSTANT_STORE_2), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 5, 0, DRINK_MACHINE_LEMON, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.EMPTY_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 3, 0, SHAKE_MIX_CHOCOLATE, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2 = new OneBurgerUpdateElement(nameof(SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.MIXING_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 4, 0, SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2, isIapUpgrade: true);

    public static readonly OneBurgerUpdateElement HOT_PLATE_0_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(HOT_PLATE_0_INSTANT_STORE_3), OneBurgerAcquisitionElements.HOT_PLATE_0,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_0_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_1_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(HOT_PLATE_1_INSTANT_STORE_3), OneBurgerAcquisitionElements.HOT_PLATE_1,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_1_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_2_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(HOT_PLATE_2_INSTANT_STORE_3), OneBurgerAcquisitionElements.HOT_PLATE_2,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_2_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement HOT_PLATE_3_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(HOT_PLATE_3_INSTANT_STORE_3), OneBurgerAcquisitionElements.HOT_PLATE_3,
        () => OneburgerIngredientType.MEAT, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, HOT_PLATE_3_V2, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement FRIES_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(FRIES_INSTANT_STORE_3), OneBurgerAcquisitionElements.FRYER_MACHINE_2,
        () => OneburgerIngredientType.RAW_FRY_V2, OneburgerAcquisitionUpgradeType.SPEED, -9, 3, 0, FRIES_FRYER_2_V3, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement DRINK_MACHINE_COKE_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(DRINK_MACHINE_COKE_INSTANT_STORE_3), OneBurgerAcquisitionElements.SOFTDRINK_MACHINE,
        () => OneburgerIngredientType.EMPTY_COKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 7, 0, DRINK_MACHINE_TWO_TAPS, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.EMPTY_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 3, 0, SHAKE_MIX_CHOCOLATE, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3), OneBurgerAcquisitionElements.SHAKE_MACHINE,
        () => OneburgerIngredientType.MIXING_CHOCOLATE_SHAKE_CUP, OneburgerAcquisitionUpgradeType.SPEED, -6, 4, 0, SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3, isIapUpgrade: true);
    public static readonly OneBurgerUpdateElement SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3 = new OneBurgerUpdateElement(nameof(SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3), OneBurgerAcquisitionElements.SAUCE_MACHINE,
        () => OneburgerIngredientType.NUGGET_WITHOUT_CHEDDAR, OneburgerAcquisitionUpgradeType.SPEED, -6, 2, 0, SAUCE_MACHINE_PESTO_NUGGET_V2, isIapUpgrade: true);

    /// <summary>
    /// Follow the order of the store's acquisition list, each item's chain in level order; the
    /// shop offers the first locked upgrade of an item in list order, and saves keep one flag per
    /// entry in this order. The lists must stay below every entry they name.
    /// </summary>
    public static readonly OneBurgerUpdateElement[] Store1_List =
    {
        DRINK_MACHINE_COKE_V2, DRINK_MACHINE_COKE_V3, DRINK_MACHINE_COKE_V4, DRINK_MACHINE_COKE_INSTANT_STORE_1,
        FRYER_V2, FRYER_INSTANT_STORE_1,
        CHEESE_V2,
        LETTUCE_V2,
        TOMATO_V2,
        BACON_V2,
        HOT_PLATE_0_V2, HOT_PLATE_0_INSTANT_STORE_1,
        HOT_PLATE_1_V2, HOT_PLATE_1_INSTANT_STORE_1,
        KETCHUP_V2,
        MUSTARD_V2
    };

    public static readonly OneBurgerUpdateElement[] Store2_List =
    {
        DRINK_MACHINE_COKE_V2, DRINK_MACHINE_COKE_V3, DRINK_MACHINE_COKE_V4, DRINK_MACHINE_LEMON, DRINK_MACHINE_COKE_INSTANT_STORE_2,
        FRIES_FRYER_V2, NUGGET_FRYER_V2, FRIES_FRYER_V3, NUGGET_FRYER_V3, FRIES_INSTANT_STORE_2,
        CHEESE_V2,
        LETTUCE_V2,
        BACON_V2,
        HOT_PLATE_0_V2, HOT_PLATE_0_INSTANT_STORE_2,
        HOT_PLATE_1_V2, HOT_PLATE_1_INSTANT_STORE_2,
        KETCHUP_V2,
        MUSTARD_V2,
        SAUSAGE_V2,
        HOT_PLATE_2_V2, HOT_PLATE_2_INSTANT_STORE_2,
        SHAKE_MACHINE_CHOCOLATE, SHAKE_MIX_CHOCOLATE, SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_2, SHAKE_MIX_CHOCOLATE_INSTANT_STORE_2,
        MEAT_V2,
        BREAD_V2
    };

    public static readonly OneBurgerUpdateElement[] Store3_List =
    {
        DRINK_MACHINE_COKE_V2, DRINK_MACHINE_COKE_V3, DRINK_MACHINE_COKE_V4, DRINK_MACHINE_LEMON, DRINK_MACHINE_TROPICAL, DRINK_MACHINE_TWO_TAPS,
        DRINK_MACHINE_COKE_INSTANT_STORE_3,
        FRIES_FRYER_2_V2, NUGGET_FRYER_2_V2, FRIES_FRYER_2_V3, NUGGET_FRYER_2_V3, FRIES_INSTANT_STORE_3,
        BLUE_CHEESE_V2,
        LETTUCE_V2,
        JAMON_V2,
        HOT_PLATE_0_V2, HOT_PLATE_0_INSTANT_STORE_3,
        HOT_PLATE_1_V2, HOT_PLATE_1_INSTANT_STORE_3,
        KETCHUP_V2,
        MUSTARD_V2,
        SAUSAGE_V2,
        HOT_PLATE_2_V2, HOT_PLATE_2_INSTANT_STORE_3,
        HOT_PLATE_3_V2, HOT_PLATE_3_INSTANT_STORE_3,
        MAYONNAISE_V2,
        SHAKE_MACHINE_CHOCOLATE, SHAKE_MIX_CHOCOLATE, SHAKE_MACHINE_CHOCOLATE_INSTANT_STORE_3, SHAKE_MIX_CHOCOLATE_INSTANT_STORE_3,
        ONION_V2,
        PICKLES_V2,
        MEAT_V2,
        SAUCE_MACHINE_PESTO_NUGGET_V2, SAUCE_MACHINE_PESTO_NUGGET_INSTANT_STORE_3,
        BREAD_V2
    };
}
