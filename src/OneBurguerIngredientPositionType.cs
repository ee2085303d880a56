/// <summary>
/// Defines a fixed set of ingredient position kinds as enum-like instances. Each instance carries a
/// Name equal to its field name, plus five flags that describe how the position behaves. Because
/// the constructor is private, the static fields are the only instances, so positions can be
/// compared by reference. The values array lists every instance, in an order that differs from the
/// declaration order. GetPositionTypeByName scans that array to turn a stored name back into its
/// instance.
/// </summary>
public class OneburguerIngredientPositionType
{
    public readonly string Name;
    /// <summary>
    /// True only for TRAY_PLATE, TRAY_SOFTDRINK and TRAY_SIDE.
    /// </summary>
    public readonly bool IsFinalPosition;
    /// <summary>
    /// No entry sets both this and IsIngredientVisible; FRYER and FRYER_V2 set neither.
    /// </summary>
    public readonly bool IsIngredientFont;
    public readonly bool IsIngredientVisible;
    /// <summary>
    /// True for the six machine entries: SOFTDRINK_MACHINE, both SHAKE_MACHINE spots, FRYER,
    /// FRYER_V2 and SAUCE_MACHINE.
    /// </summary>
    public readonly bool HasTransformAnimation;
    /// <summary>
    /// True only for HOT_PLATE, FRYER and FRYER_V2.
    /// </summary>
    public readonly bool HasSpecialSpriteWhenNotEmpty;

    /// <summary>
    /// Arguments follow the field order, so HOT_PLATE's (false, false, true, false, true) sets
    /// IsIngredientVisible and HasSpecialSpriteWhenNotEmpty.
    /// </summary>
    private OneburguerIngredientPositionType(string name, bool isFinalPosition, bool isIngredientFont, bool isIngredientVisible, bool hasTransformAnimation, bool hasSpecialSpriteWhenNotEmpty)
    {
        this.Name = name;
        this.IsFinalPosition = isFinalPosition;
        this.IsIngredientFont = isIngredientFont;
        this.IsIngredientVisible = isIngredientVisible;
        this.HasTransformAnimation = hasTransformAnimation;
        this.HasSpecialSpriteWhenNotEmpty = hasSpecialSpriteWhenNotEmpty;
    }

    /// <summary>
    /// The plain ingredient sources all share the pattern (false, true, false, false, false); only
    /// the trays, HOT_PLATE and the machine entries differ.
    /// </summary>
    public static readonly OneburguerIngredientPositionType BREAD_SPOT = new OneburguerIngredientPositionType("BREAD_SPOT", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType TOMATO_PLATE = new OneburguerIngredientPositionType("TOMATO_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType LETTUCE_PLATE = new OneburguerIngredientPositionType("LETTUCE_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType BACON_PLATE = new OneburguerIngredientPositionType("BACON_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType CHEESE_PLATE = new OneburguerIngredientPositionType("CHEESE_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType MEAT_SPOT = new OneburguerIngredientPositionType("MEAT_SPOT", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType HOT_PLATE = new OneburguerIngredientPositionType("HOT_PLATE", false, false, true, false, true);
    public static readonly OneburguerIngredientPositionType TRAY_PLATE = new OneburguerIngredientPositionType("TRAY_PLATE", true, false, true, false, false);
    public static readonly OneburguerIngredientPositionType KETCHUP_BOTTLE = new OneburguerIngredientPositionType("KETCHUP_BOTTLE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType MUSTARD_BOTTLE = new OneburguerIngredientPositionType("MUSTARD_BOTTLE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType CUP_PILE = new OneburguerIngredientPositionType("CUP_PILE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType SOFTDRINK_MACHINE = new OneburguerIngredientPositionType("SOFTDRINK_MACHINE", false, false, true, true, false);
    public static readonly OneburguerIngredientPositionType TRAY_SOFTDRINK = new OneburguerIngredientPositionType("TRAY_SOFTDRINK", true, false, true, false, false);
    public static readonly OneburguerIngredientPositionType FRY_BOX_PILE = new OneburguerIngredientPositionType("FRY_BOX_PILE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType TRAY_SIDE = new OneburguerIngredientPositionType("TRAY_SIDE", true, false, true, false, false);
    public static readonly OneburguerIngredientPositionType RAW_FRIES_BAG = new OneburguerIngredientPositionType("RAW_FRIES_BAG", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType FRYER = new OneburguerIngredientPositionType("FRYER", false, false, false, true, true);
    public static readonly OneburguerIngredientPositionType SAUSAGE_SPOT = new OneburguerIngredientPositionType("SAUSAGE_SPOT", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType SHAKE_CUP_SPOT = new OneburguerIngredientPositionType("SHAKE_CUP_SPOT", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType SHAKE_MACHINE_ICECREAM_SPOT = new OneburguerIngredientPositionType("SHAKE_MACHINE_ICECREAM_SPOT", false, false, true, true, false);
    public static readonly OneburguerIngredientPositionType SHAKE_MACHINE_MIX_SPOT = new OneburguerIngredientPositionType("SHAKE_MACHINE_MIX_SPOT", false, false, true, true, false);
    public static readonly OneburguerIngredientPositionType RAW_NUGGET_BAG = new OneburguerIngredientPositionType("RAW_NUGGET_BAG", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType JAMON_PLATE = new OneburguerIngredientPositionType("JAMON_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType BLUE_CHEESE_PLATE = new OneburguerIngredientPositionType("BLUE_CHEESE_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType ONION_PLATE = new OneburguerIngredientPositionType("ONION_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType PICKLES_PLATE = new OneburguerIngredientPositionType("PICKLES_PLATE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType MAYONNAISE_BOTTLE = new OneburguerIngredientPositionType("MAYONNAISE_BOTTLE", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType FRY_BOX_PILE_V2 = new OneburguerIngredientPositionType("FRY_BOX_PILE_V2", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType RAW_FRIES_BAG_V2 = new OneburguerIngredientPositionType("RAW_FRIES_BAG_V2", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType FRYER_V2 = new OneburguerIngredientPositionType("FRYER_V2", false, false, false, true, true);
    public static readonly OneburguerIngredientPositionType RAW_NUGGET_BAG_V2 = new OneburguerIngredientPositionType("RAW_NUGGET_BAG_V2", false, true, false, false, false);
    public static readonly OneburguerIngredientPositionType SAUCE_MACHINE = new OneburguerIngredientPositionType("SAUCE_MACHINE", false, false, true, true, false);

    /// <summary>
    /// Static initializers run in text order, so this array must stay below the fields it lists, or
    /// it would hold nulls. It holds all 32 instances, and a new instance must be added here as
    /// well, or name lookups will miss it.
    /// </summary>
    public static readonly OneburguerIngredientPositionType[] values =
    {
        BREAD_SPOT,
        TOMATO_PLATE,
        LETTUCE_PLATE,
        BACON_PLATE,
        TRAY_PLATE,
        CHEESE_PLATE,
        MEAT_SPOT,
        HOT_PLATE,
        CUP_PILE,
        SOFTDRINK_MACHINE,
        TRAY_SOFTDRINK,
        FRY_BOX_PILE,
        TRAY_SIDE,
        RAW_FRIES_BAG,
        FRYER,
        KETCHUP_BOTTLE,
        MUSTARD_BOTTLE,
        SAUSAGE_SPOT,
        SHAKE_CUP_SPOT,
        SHAKE_MACHINE_ICECREAM_SPOT,
        SHAKE_MACHINE_MIX_SPOT,
        RAW_NUGGET_BAG,
        ONION_PLATE,
        PICKLES_PLATE,
        MAYONNAISE_BOTTLE,
        FRY_BOX_PILE_V2,
        RAW_FRIES_BAG_V2,
        FRYER_V2,
        RAW_NUGGET_BAG_V2,
        SAUCE_MACHINE,
        JAMON_PLATE,
        BLUE_CHEESE_PLATE
    };


    /// <summary>
    /// The scan is a linear, case-sensitive comparison on Name that returns the first match. An
    /// unknown or null name returns null. Example: "FRYER_V2" returns FRYER_V2, and "fryer_v2"
    /// returns null.
    /// </summary>
    public static OneburguerIngredientPositionType GetPositionTypeByName(string name)
    {

        foreach (OneburguerIngredientPositionType poitionType in values)
        {
            if (poitionType.Name.Equals(name))
            {
                return poitionType;
            }
        }
        return null;

    }
}
