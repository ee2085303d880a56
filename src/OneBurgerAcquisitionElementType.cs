/// <summary>
/// Defines a fixed catalogue of acquirable elements as static readonly instances of a class-based
/// enumeration. Each instance carries a name, an acquisition category, a hide flag, an upgrade
/// kind, a percent adjustment, a value adjustment and a base price. All instances are built once
/// during static initialization and then gathered into the values array for iteration. The class
/// defines no equality override, so instances are compared by reference.
/// </summary>
public class OneBurgerAcquisitionElementType
{
    /// <summary>
    /// Set from nameof on each static entry, so it always matches the field identifier exactly, for
    /// example "TABLE".
    /// </summary>
    public readonly string Name;

    /// <summary>
    /// Only NEW_ITEM and FURNITURE appear among the shown entries, and FURNITURE entries are the
    /// only ones with a non-zero percent adjustment.
    /// </summary>
    public readonly OneburguerAcquisitionType AcquisitionType;

    /// <summary>
    /// True for every shown entry.
    /// </summary>
    public readonly bool HideBlockedElement;

    /// <summary>
    /// PROFIT on every entry except HOT_PLATE, which is the only one using SPEED.
    /// </summary>
    public readonly OneburgerAcquisitionUpgradeType UpgradeType;

    /// <summary>
    /// Whole-number percentage: 5, 10, 15 or 20 on furniture entries and 0 on every NEW_ITEM entry.
    /// </summary>
    public readonly int FinalDayEarnPercentAdjust;

    /// <summary>
    /// Zero on every shown entry.
    /// </summary>
    public readonly int UpgradeValueAdjust;

    /// <summary>
    /// Ranges from 0 to 1000 here; LETTUCE, KETCHUP, MUSTARD, BREAD, MEAT and SAUCE_MACHINE have 0.
    /// </summary>
    public readonly int BasePrice;

    /// <summary>
    /// Arguments follow the constructor order: name, acquisition type, hide flag, upgrade type,
    /// percent adjustment, value adjustment, base price. For example, SOFTDRINK_MACHINE is a
    /// NEW_ITEM with PROFIT, no adjustments and price 800.
    /// </summary>
    public static readonly OneBurgerAcquisitionElementType SOFTDRINK_MACHINE = new OneBurgerAcquisitionElementType(nameof(SOFTDRINK_MACHINE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 800);

    public static readonly OneBurgerAcquisitionElementType FRYER_MACHINE = new OneBurgerAcquisitionElementType(nameof(FRYER_MACHINE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 700);

    public static readonly OneBurgerAcquisitionElementType CHEESE = new OneBurgerAcquisitionElementType(nameof(CHEESE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 300);

    public static readonly OneBurgerAcquisitionElementType LETTUCE = new OneBurgerAcquisitionElementType(nameof(LETTUCE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    public static readonly OneBurgerAcquisitionElementType TOMATO = new OneBurgerAcquisitionElementType(nameof(TOMATO), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 180);

    public static readonly OneBurgerAcquisitionElementType BACON = new OneBurgerAcquisitionElementType(nameof(BACON), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 400);

    public static readonly OneBurgerAcquisitionElementType HOT_PLATE = new OneBurgerAcquisitionElementType(nameof(HOT_PLATE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.SPEED, 0, 0, 500);

    public static readonly OneBurgerAcquisitionElementType KETCHUP = new OneBurgerAcquisitionElementType(nameof(KETCHUP), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    public static readonly OneBurgerAcquisitionElementType MUSTARD = new OneBurgerAcquisitionElementType(nameof(MUSTARD), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    /// <summary>
    /// Furniture entries pair percent with price consistently: 5 with 400 or 450, 10 with 600, 15
    /// with 800 and 20 with 1000, as in TABLE, TV and SHELF.
    /// </summary>
    public static readonly OneBurgerAcquisitionElementType PICTURE = new OneBurgerAcquisitionElementType(nameof(PICTURE), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 5, 0, 400);

    public static readonly OneBurgerAcquisitionElementType PLANT_VASE = new OneBurgerAcquisitionElementType(nameof(PLANT_VASE), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 10, 0, 600);

    public static readonly OneBurgerAcquisitionElementType SOUNDBOX = new OneBurgerAcquisitionElementType(nameof(SOUNDBOX), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 15, 0, 800);

    public static readonly OneBurgerAcquisitionElementType TABLE = new OneBurgerAcquisitionElementType(nameof(TABLE), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 20, 0, 1000);

    public static readonly OneBurgerAcquisitionElementType BREAD = new OneBurgerAcquisitionElementType(nameof(BREAD), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    public static readonly OneBurgerAcquisitionElementType MEAT = new OneBurgerAcquisitionElementType(nameof(MEAT), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    public static readonly OneBurgerAcquisitionElementType SAUSAGE = new OneBurgerAcquisitionElementType(nameof(SAUSAGE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 600);

    public static readonly OneBurgerAcquisitionElementType NUGGET = new OneBurgerAcquisitionElementType(nameof(NUGGET), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 500);

    public static readonly OneBurgerAcquisitionElementType SHAKE_MACHINE = new OneBurgerAcquisitionElementType(nameof(SHAKE_MACHINE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 850);

    public static readonly OneBurgerAcquisitionElementType WALLPAPER = new OneBurgerAcquisitionElementType(nameof(WALLPAPER), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 5, 0, 450);

    public static readonly OneBurgerAcquisitionElementType TV = new OneBurgerAcquisitionElementType(nameof(TV), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 20, 0, 1000);

    public static readonly OneBurgerAcquisitionElementType LAMPS = new OneBurgerAcquisitionElementType(nameof(LAMPS), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 10, 0, 600);

    public static readonly OneBurgerAcquisitionElementType SCONCE = new OneBurgerAcquisitionElementType(nameof(SCONCE), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 15, 0, 800);

    public static readonly OneBurgerAcquisitionElementType MAYONAISE = new OneBurgerAcquisitionElementType(nameof(MAYONAISE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 200);

    public static readonly OneBurgerAcquisitionElementType JAMON = new OneBurgerAcquisitionElementType(nameof(JAMON), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 400);

    public static readonly OneBurgerAcquisitionElementType BLUECHEESE = new OneBurgerAcquisitionElementType(nameof(BLUECHEESE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 350);

    public static readonly OneBurgerAcquisitionElementType ONION = new OneBurgerAcquisitionElementType(nameof(ONION), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 350);

    public static readonly OneBurgerAcquisitionElementType PICKLES = new OneBurgerAcquisitionElementType(nameof(PICKLES), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 350);

    public static readonly OneBurgerAcquisitionElementType PENDANT_LIGHTS = new OneBurgerAcquisitionElementType(nameof(PENDANT_LIGHTS), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 10, 0, 600);

    public static readonly OneBurgerAcquisitionElementType BLACKBOARDS = new OneBurgerAcquisitionElementType(nameof(BLACKBOARDS), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 15, 0, 800);

    public static readonly OneBurgerAcquisitionElementType WOOD_PILARS = new OneBurgerAcquisitionElementType(nameof(WOOD_PILARS), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 5, 0, 450);

    public static readonly OneBurgerAcquisitionElementType SHELF = new OneBurgerAcquisitionElementType(nameof(SHELF), OneburguerAcquisitionType.FURNITURE, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 20, 0, 1000);

    public static readonly OneBurgerAcquisitionElementType SAUCE_MACHINE = new OneBurgerAcquisitionElementType(nameof(SAUCE_MACHINE), OneburguerAcquisitionType.NEW_ITEM, true,
        OneburgerAcquisitionUpgradeType.PROFIT, 0, 0, 0);

    /// <summary>
    /// Holds all 32 declared entries, but not in declaration order, so an index here does not match
    /// field order. It must stay below the entries, because static fields initialize in text order
    /// and an earlier array would capture nulls. A new entry is only reached by iteration once it
    /// is added here.
    /// </summary>
    public static readonly OneBurgerAcquisitionElementType[] values =
    {
        SOFTDRINK_MACHINE,
        FRYER_MACHINE,
        CHEESE,
        LETTUCE,
        TOMATO,
        BACON,
        HOT_PLATE,
        PICTURE,
        PLANT_VASE,
        SOUNDBOX,
        TABLE,
        SHAKE_MACHINE,
        KETCHUP,
        MUSTARD,
        SAUSAGE,
        WALLPAPER,
        TV,
        LAMPS,
        SCONCE,
        NUGGET,
        MEAT,
        BREAD,
        MAYONAISE,
        JAMON,
        BLUECHEESE,
        ONION,
        PICKLES,
        PENDANT_LIGHTS,
        BLACKBOARDS,
        WOOD_PILARS,
        SHELF,
        SAUCE_MACHINE
    };

    /// <summary>
    /// Public, so instances outside the values list can also be built. It copies each argument into
    /// its readonly field and checks none of them.
    /// </summary>
    public OneBurgerAcquisitionElementType(string name, OneburguerAcquisitionType acquisitionType, bool hideBlockedElement, OneburgerAcquisitionUpgradeType upgradeType,
        int finalDayEarnPercentAdjust, int upgradeValueAdjust, int basePrice)
    {
        Name = name;
        AcquisitionType = acquisitionType;
        HideBlockedElement = hideBlockedElement;
        UpgradeType = upgradeType;
        FinalDayEarnPercentAdjust = finalDayEarnPercentAdjust;
        UpgradeValueAdjust = upgradeValueAdjust;
        BasePrice = basePrice;
    }
}
