/// <summary>
/// Defines a fixed catalogue of purchasable store items as static instances of this class, used
/// like an enum that carries data. Each instance pairs a unique Name with an item type and a
/// StartWith flag. Several instances can share one type, such as the four hot plates. Three arrays
/// then group the instances per store, and one object can appear in several arrays, so per-store
/// ownership has to be tracked by store and element together, as BuyAcquisitionElement does by
/// taking both.
/// </summary>
public class OneBurgerAcquisitionElements
{
    /// <summary>
    /// Matches the identifier of the static field holding the instance, so it stays unique where
    /// AcquisitionElementType does not; HOT_PLATE_0 and HOT_PLATE_2 differ only here and in
    /// StartWith.
    /// </summary>
    public readonly string Name;
    /// <summary>
    /// BuyAcquisitionElement looks up the base price by this type alone, so instances sharing a
    /// type, like FRYER_MACHINE and FRYER_MACHINE_2, get the same base price before the store
    /// multiplier.
    /// </summary>
    public readonly OneBurgerAcquisitionElementType AcquisitionElementType;

    // Just the deliveryarea 0 has ELement available at the start
    public readonly bool StartWith;

    /// <summary>
    /// Stores the three values as given, with no checks. Because the constructor is public, code
    /// can build instances outside the static set, and with no equality override these compare
    /// unequal by reference to the catalogue entries.
    /// </summary>
    public OneBurgerAcquisitionElements(string name, OneBurgerAcquisitionElementType acquisitionElementType, bool startWith)
    {
        this.Name = name;
        AcquisitionElementType = acquisitionElementType;
        StartWith = startWith;
    }

    /**
     * Store 1
     */
    public static readonly OneBurgerAcquisitionElements SOFTDRINK_MACHINE = new OneBurgerAcquisitionElements("SOFTDRINK_MACHINE", OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE, false);
    /// <summary>
    /// Store1_List uses this variant, with StartWith false. Store2_List and Store3_List swap in
    /// FRYER_MACHINE_2, which has the same type but StartWith true, so the fryer is available from
    /// the start there. TOMATO and TOMATO_2 follow the same pattern.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements FRYER_MACHINE = new OneBurgerAcquisitionElements("FRYER_MACHINE", OneBurgerAcquisitionElementType.FRYER_MACHINE, false);
    public static readonly OneBurgerAcquisitionElements CHEESE = new OneBurgerAcquisitionElements("CHEESE", OneBurgerAcquisitionElementType.CHEESE, false);
    public static readonly OneBurgerAcquisitionElements LETTUCE = new OneBurgerAcquisitionElements("LETTUCE", OneBurgerAcquisitionElementType.LETTUCE, true);
    public static readonly OneBurgerAcquisitionElements TOMATO = new OneBurgerAcquisitionElements("TOMATO", OneBurgerAcquisitionElementType.TOMATO, false);
    public static readonly OneBurgerAcquisitionElements BACON = new OneBurgerAcquisitionElements("BACON", OneBurgerAcquisitionElementType.BACON, false);
    /// <summary>
    /// This is the only hot plate whose StartWith is true; HOT_PLATE_1 to HOT_PLATE_3 share its
    /// type but start false.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements HOT_PLATE_0 = new OneBurgerAcquisitionElements("HOT_PLATE_0", OneBurgerAcquisitionElementType.HOT_PLATE, true);
    public static readonly OneBurgerAcquisitionElements HOT_PLATE_1 = new OneBurgerAcquisitionElements("HOT_PLATE_1", OneBurgerAcquisitionElementType.HOT_PLATE, false);
    public static readonly OneBurgerAcquisitionElements KETCHUP = new OneBurgerAcquisitionElements("KETCHUP", OneBurgerAcquisitionElementType.KETCHUP, true);
    public static readonly OneBurgerAcquisitionElements MUSTARD = new OneBurgerAcquisitionElements("MUSTARD", OneBurgerAcquisitionElementType.MUSTARD, true);
    public static readonly OneBurgerAcquisitionElements PICTURE = new OneBurgerAcquisitionElements("PICTURE", OneBurgerAcquisitionElementType.PICTURE, false);
    public static readonly OneBurgerAcquisitionElements PLANT_VASE = new OneBurgerAcquisitionElements("PLANT_VASE", OneBurgerAcquisitionElementType.PLANT_VASE, false);
    public static readonly OneBurgerAcquisitionElements SOUNDBOX = new OneBurgerAcquisitionElements("SOUNDBOX", OneBurgerAcquisitionElementType.SOUNDBOX, false);
    public static readonly OneBurgerAcquisitionElements TABLE = new OneBurgerAcquisitionElements("TABLE", OneBurgerAcquisitionElementType.TABLE, false);
    /**
     * Store 2
     */
    public static readonly OneBurgerAcquisitionElements BREAD = new OneBurgerAcquisitionElements("BREAD", OneBurgerAcquisitionElementType.BREAD, true);
    /// <summary>
    /// MEAT and BREAD are declared under Store 2 with StartWith true, and they appear only in
    /// Store2_List and Store3_List, not in Store1_List.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements MEAT = new OneBurgerAcquisitionElements("MEAT", OneBurgerAcquisitionElementType.MEAT, true);
    public static readonly OneBurgerAcquisitionElements SAUSAGE = new OneBurgerAcquisitionElements("SAUSAGE", OneBurgerAcquisitionElementType.SAUSAGE, false);
    public static readonly OneBurgerAcquisitionElements NUGGET = new OneBurgerAcquisitionElements("NUGGET", OneBurgerAcquisitionElementType.NUGGET, false);
    public static readonly OneBurgerAcquisitionElements HOT_PLATE_2 = new OneBurgerAcquisitionElements("HOT_PLATE_2", OneBurgerAcquisitionElementType.HOT_PLATE, false);
    public static readonly OneBurgerAcquisitionElements SHAKE_MACHINE = new OneBurgerAcquisitionElements("SHAKE_MACHINE", OneBurgerAcquisitionElementType.SHAKE_MACHINE, false);
    public static readonly OneBurgerAcquisitionElements FRYER_MACHINE_2 = new OneBurgerAcquisitionElements("FRYER_MACHINE_2", OneBurgerAcquisitionElementType.FRYER_MACHINE, true);
    public static readonly OneBurgerAcquisitionElements TOMATO_2 = new OneBurgerAcquisitionElements("TOMATO_2", OneBurgerAcquisitionElementType.TOMATO, true);
    public static readonly OneBurgerAcquisitionElements WALLPAPER = new OneBurgerAcquisitionElements("WALLPAPER", OneBurgerAcquisitionElementType.WALLPAPER, false);
    public static readonly OneBurgerAcquisitionElements TV = new OneBurgerAcquisitionElements("TV", OneBurgerAcquisitionElementType.TV, false);
    public static readonly OneBurgerAcquisitionElements LAMPS = new OneBurgerAcquisitionElements("LAMPS", OneBurgerAcquisitionElementType.LAMPS, false);
    public static readonly OneBurgerAcquisitionElements SCONCE = new OneBurgerAcquisitionElements("SCONCE", OneBurgerAcquisitionElementType.SCONCE, false);
    public static readonly OneBurgerAcquisitionElements TABLE_V2 = new OneBurgerAcquisitionElements("TABLE_V2", OneBurgerAcquisitionElementType.TABLE, false);
    /**
     * Store 3
     */
    public static readonly OneBurgerAcquisitionElements HOT_PLATE_3 = new OneBurgerAcquisitionElements("HOT_PLATE_3", OneBurgerAcquisitionElementType.HOT_PLATE, false);
    /// <summary>
    /// The instance is spelled MAYONNAISE while its type member is MAYONAISE, so lookups by Name
    /// and by type must each use their own spelling.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements MAYONNAISE = new OneBurgerAcquisitionElements("MAYONNAISE", OneBurgerAcquisitionElementType.MAYONAISE, true);
    /// <summary>
    /// Store3_List puts JAMON and BLUECHEESE where the earlier lists place BACON and CHEESE, and it
    /// lists neither BACON nor CHEESE.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements JAMON = new OneBurgerAcquisitionElements("JAMON", OneBurgerAcquisitionElementType.JAMON, false);
    public static readonly OneBurgerAcquisitionElements BLUECHEESE = new OneBurgerAcquisitionElements("BLUECHEESE", OneBurgerAcquisitionElementType.BLUECHEESE, false);
    public static readonly OneBurgerAcquisitionElements ONION = new OneBurgerAcquisitionElements("ONION", OneBurgerAcquisitionElementType.ONION, false);
    public static readonly OneBurgerAcquisitionElements PICKLES = new OneBurgerAcquisitionElements("PICKLES", OneBurgerAcquisitionElementType.PICKLES, false);
    public static readonly OneBurgerAcquisitionElements PENDANT_LIGHTS = new OneBurgerAcquisitionElements("PENDANT_LIGHTS", OneBurgerAcquisitionElementType.PENDANT_LIGHTS, false);
    public static readonly OneBurgerAcquisitionElements BLACKBOARDS = new OneBurgerAcquisitionElements("BLACKBOARDS", OneBurgerAcquisitionElementType.BLACKBOARDS, false);
    public static readonly OneBurgerAcquisitionElements WOOD_PILARS = new OneBurgerAcquisitionElements("WOOD_PILARS", OneBurgerAcquisitionElementType.WOOD_PILARS, false);
    public static readonly OneBurgerAcquisitionElements SHELF = new OneBurgerAcquisitionElements("SHELF", OneBurgerAcquisitionElementType.SHELF, false);
    public static readonly OneBurgerAcquisitionElements SAUCE_MACHINE = new OneBurgerAcquisitionElements("SAUCE_MACHINE", OneBurgerAcquisitionElementType.SAUCE_MACHINE, true);

    /// <summary>
    /// Static readonly fields are initialized in textual order, so these arrays must stay below the
    /// element fields they reference; placed above them, the arrays would be filled with null. The
    /// readonly modifier stops the array from being reassigned but not its slots from being
    /// written.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements[] Store1_List =
    {
        SOFTDRINK_MACHINE,
        FRYER_MACHINE,
        CHEESE,
        LETTUCE,
        TOMATO,
        BACON,
        HOT_PLATE_0,
        HOT_PLATE_1,
        KETCHUP,
        MUSTARD,
        PICTURE,
        PLANT_VASE,
        SOUNDBOX,
        TABLE
    };

    /// <summary>
    /// Reuses Store 1 objects by reference and adds the Store 2 items. PICTURE, PLANT_VASE,
    /// SOUNDBOX and TABLE are not carried over, and TABLE_V2 takes the place of TABLE.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements[] Store2_List =
    {
        SOFTDRINK_MACHINE,
        FRYER_MACHINE_2,
        CHEESE,
        LETTUCE,
        TOMATO_2,
        BACON,
        HOT_PLATE_0,
        HOT_PLATE_1,
        KETCHUP,
        MUSTARD,
        TABLE_V2,
        SAUSAGE,
        WALLPAPER,
        TV,
        LAMPS,
        SCONCE,
        NUGGET,
        HOT_PLATE_2,
        TABLE_V2,
        SHAKE_MACHINE,
        MEAT,
        BREAD
    };

    /// <summary>
    /// Builds on the Store 2 items but leaves out WALLPAPER, TV, LAMPS and SCONCE. It adds
    /// HOT_PLATE_3, the Store 3 toppings and sauces, and the Store 3 decor.
    /// </summary>
    public static readonly OneBurgerAcquisitionElements[] Store3_List =
    {
        SOFTDRINK_MACHINE,
        FRYER_MACHINE_2,
        BLUECHEESE,
        LETTUCE,
        TOMATO_2,
        JAMON,
        HOT_PLATE_0,
        HOT_PLATE_1,
        KETCHUP,
        MUSTARD,
        TABLE_V2,
        SAUSAGE,
        NUGGET,
        HOT_PLATE_2,
        TABLE_V2,
        HOT_PLATE_3,
        MAYONNAISE,
        SHAKE_MACHINE,
        ONION,
        PICKLES,
        PENDANT_LIGHTS,
        BLACKBOARDS,
        WOOD_PILARS,
        SHELF,    
        MEAT,
        SAUCE_MACHINE,
        BREAD
    };
}
