/*
 * Defines a fixed catalogue of kitchen items as static instances of one class. Each instance
 * records where it is picked up, where it goes next, how and after how long it turns into another
 * instance, and which price, acquisition or upgrade entries it depends on. Instances point at one
 * another through NextIngredientType and CombineIngredientType, so the table forms production
 * chains such as MEAT to READY_MEAT, or RAW_FRY to UMBOXED_FRIES to READY_FRIES. The static arrays
 * values and store1/2/3_deliverables gather these instances. The search methods return on the
 * first match in array order, while the random pickers filter a store array before choosing. C#
 * runs static initializers in textual order, so an instance must be declared after every instance
 * it references, and the arrays must come after all instances.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Works as a closed enumeration. The constructor is private, so the static readonly fields below
/// are the only instances. The class defines no operator of its own, so == and != compare
/// references, and that identity test is how every method here tells entries apart.
/// </summary>
public class OneburgerIngredientType
{
    // Ingredients
    public static readonly OneburgerIngredientType BREAD = new OneburgerIngredientType(
        name: "BREAD",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.BREAD_SPOT,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec : 0,
        hasTransformAnimation : false,
        isOutsideAnimation : false,
        combineIngredientType: null,
        deliveryElementDependence : null,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.BREAD
    );

    /// <summary>
    /// Same shape as BREAD, but it is picked from TOMATO_PLATE and names an acquisition element in
    /// DeliveryElementDependence, which BREAD leaves null.
    /// </summary>
    public static readonly OneburgerIngredientType TOMATO = new OneburgerIngredientType(
        name: "TOMATO",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.TOMATO_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.TOMATO,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.TOMATO
    );

    /// <summary>
    /// A ready burger part: DONT_CHANGE with a zero time, so it never becomes another entry and
    /// goes straight from LETTUCE_PLATE to TRAY_PLATE.
    /// </summary>
    public static readonly OneburgerIngredientType LETTUCE = new OneburgerIngredientType(
        name: "LETTUCE",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.LETTUCE_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.LETTUCE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.LETTUCE
    );

    /// <summary>
    /// The BACON price type is reused by JAMON further down, so changing
    /// OneburgerIngredientPriceType.BACON affects both entries.
    /// </summary>
    public static readonly OneburgerIngredientType BACON = new OneburgerIngredientType(
        name: "BACON",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.BACON_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.BACON,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.BACON
    );

    /// <summary>
    /// The CHEESE price type is also shared, with BLUE_CHEESE; the two differ only in pick-up
    /// position and acquisition element.
    /// </summary>
    public static readonly OneburgerIngredientType CHEESE = new OneburgerIngredientType(
        name: "CHEESE",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.CHEESE_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.CHEESE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.CHEESE
    );

    /// <summary>
    /// Has no FontPosition, so GetIngredientByFont can never return it; in this table it is reached
    /// only as the NextIngredientType of MEAT. It is declared before MEAT because MEAT's
    /// initializer reads it, and a static field read before its own initializer has run is still
    /// null.
    /// </summary>
    public static readonly OneburgerIngredientType READY_MEAT = new OneburgerIngredientType(
        name: "READY_MEAT",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.MEAT
    );

    /// <summary>
    /// Raw form of READY_MEAT: picked at MEAT_SPOT and placed on HOT_PLATE, it turns into
    /// READY_MEAT after the TIME delay of 5. It is NOT_DELIVERABLE with no base price, so only the
    /// cooked form appears in store arrays, and GetPreviewIngredientForm with READY_MEAT returns
    /// this entry.
    /// </summary>
    public static readonly OneburgerIngredientType MEAT = new OneburgerIngredientType(
        name: "MEAT",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.MEAT_SPOT,
        nextIngredientType: READY_MEAT,
        nextPosition: OneburguerIngredientPositionType.HOT_PLATE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Condiment with no transformation and no acquisition element, delivered on TRAY_PLATE as a
    /// BURGER part like the plate items above it.
    /// </summary>
    public static readonly OneburgerIngredientType KETCHUP = new OneburgerIngredientType(
        name: "KETCHUP",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.KETCHUP_BOTTLE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.KETCHUP
    );

    /// <summary>
    /// Identical to KETCHUP apart from its bottle position and price type.
    /// </summary>
    public static readonly OneburgerIngredientType MUSTARD = new OneburgerIngredientType(
        name: "MUSTARD",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.MUSTARD_BOTTLE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.MUSTARD
    );

    /// <summary>
    /// Starting item of the drink line, carried from CUP_PILE to SOFTDRINK_MACHINE. It is
    /// ACTION_REQUIRED with a null NextIngredientType, so this table does not record which cup it
    /// becomes. None of the EMPTY_*_CUP entries below has a FontPosition, so none can be picked up
    /// directly.
    /// </summary>
    public static readonly OneburgerIngredientType SOFTDRINK_CUP = new OneburgerIngredientType(
        name: "SOFTDRINK_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.CUP_PILE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SOFTDRINK_MACHINE,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Finished drink produced by EMPTY_COKE_CUP. It is declared first so that EMPTY_COKE_CUP's
    /// initializer reads a non-null reference.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_COKE_CUP = new OneburgerIngredientType(
        name: "FULL_COKE_CUP",
        deliverableType: OneburguerDeliverableType.DRINK,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SOFTDRINK
    );

    /// <summary>
    /// Sits in SOFTDRINK_MACHINE and becomes FULL_COKE_CUP after a TIME delay of 5, with the change
    /// animated.
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_COKE_CUP = new OneburgerIngredientType(
        name: "EMPTY_COKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FULL_COKE_CUP,
        nextPosition: OneburguerIngredientPositionType.SOFTDRINK_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,//o cup vai ser animado fora do plato
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Shares the SOFTDRINK price type and the SOFTDRINK_MACHINE dependence with FULL_COKE_CUP;
    /// only the entry that produces it differs.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_ORANGE_CUP = new OneburgerIngredientType(
        name: "FULL_ORANGE_CUP",
        deliverableType: OneburguerDeliverableType.DRINK,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SOFTDRINK
    );

    /// <summary>
    /// Orange counterpart of EMPTY_COKE_CUP, with the same machine, the same delay of 5 and the
    /// same animation flags.
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_ORANGE_CUP = new OneburgerIngredientType(
        name: "EMPTY_ORANGE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FULL_ORANGE_CUP,
        nextPosition: OneburguerIngredientPositionType.SOFTDRINK_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Box picked at FRY_BOX_PILE and placed on TRAY_SIDE. It never transforms itself. Instead,
    /// UMBOXED_FRIES and UMBOXED_NUGGET name it as their CombineIngredientType, and that link is
    /// what IsCombinationOrigem checks to see whether a pair starts from the box.
    /// </summary>
    public static readonly OneburgerIngredientType FRY_BOX = new OneburgerIngredientType(
        name: "FRY_BOX",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.FRY_BOX_PILE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// End of the first fries chain, reached only through UMBOXED_FRIES. It is the only SIDES entry
    /// in store1_deliverables, so a SIDES request for LITTLE_STORE in
    /// GetRandomIngredientByDeliverable always returns it.
    /// </summary>
    public static readonly OneburgerIngredientType READY_FRIES = new OneburgerIngredientType(
        name: "READY_FRIES",
        deliverableType: OneburguerDeliverableType.SIDES,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.FRYER_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.FRIES
    );

    /// <summary>
    /// COMBINE step with no delay: the fried output of RAW_FRY becomes READY_FRIES when joined with
    /// FRY_BOX. Its initializer reads both READY_FRIES and FRY_BOX, so it must be declared after
    /// both.
    /// </summary>
    public static readonly OneburgerIngredientType UMBOXED_FRIES = new OneburgerIngredientType(
        name: "UMBOXED_FRIES",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: READY_FRIES,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.COMBINE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: FRY_BOX,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Taken from RAW_FRIES_BAG into FRYER, it becomes UMBOXED_FRIES after the TIME delay of 8.
    /// Unlike MEAT it has no transform animation; the same holds for every fryer step in this
    /// table.
    /// </summary>
    public static readonly OneburgerIngredientType RAW_FRY = new OneburgerIngredientType(
       name: "RAW_FRY",
       deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
       fontPosition: OneburguerIngredientPositionType.RAW_FRIES_BAG,
       nextIngredientType: UMBOXED_FRIES,
       nextPosition: OneburguerIngredientPositionType.FRYER,
       transformationType: OneburguerIngredientTransformType.TIME,
       transformTimeSec: 8,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: null,
       upgradeDependence: null,
       basePrice: null
    );

    /// <summary>
    /// Cooked sausage delivered as a BURGER part; unlike READY_MEAT it names an acquisition
    /// element.
    /// </summary>
    public static readonly OneburgerIngredientType READY_SAUSAGE = new OneburgerIngredientType(
        name: "READY_SAUSAGE",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SAUSAGE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SAUSAGE
    );

    /// <summary>
    /// Raw form of READY_SAUSAGE on HOT_PLATE, with a TIME delay of 6, one more than MEAT.
    /// </summary>
    public static readonly OneburgerIngredientType SAUSAGE = new OneburgerIngredientType(
        name: "SAUSAGE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.SAUSAGE_SPOT,
        nextIngredientType: READY_SAUSAGE,
        nextPosition: OneburguerIngredientPositionType.HOT_PLATE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 6,
        hasTransformAnimation: true,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );


    /// <summary>
    /// One of the two entries with an UpgradeDependence (the other is FULL_TROPICAL_CUP). It is
    /// priced with SOFTDRINK_UP_1 instead of the plain SOFTDRINK price type.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_LEMON_CUP = new OneburgerIngredientType(
        name: "FULL_LEMON_CUP",
        deliverableType: OneburguerDeliverableType.DRINK,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE,
        upgradeDependence: OneBurgerUpdateElement.DRINK_MACHINE_LEMON,
        basePrice: OneburgerIngredientPriceType.SOFTDRINK_UP_1
    );

    /// <summary>
    /// Has the same timing and animation as the other empty cups; its NextIngredientType ties it to
    /// FULL_LEMON_CUP, which is declared just above it.
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_LEMON_CUP = new OneburgerIngredientType(
        name: "EMPTY_LEMON_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FULL_LEMON_CUP,
        nextPosition: OneburguerIngredientPositionType.SOFTDRINK_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,//o cup vai ser animado fora do plato
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Start of both shake lines, carried from SHAKE_CUP_SPOT to SHAKE_MACHINE_ICECREAM_SPOT. Like
    /// SOFTDRINK_CUP it is ACTION_REQUIRED with no NextIngredientType, so the flavoured
    /// EMPTY_*_SHAKE_CUP it leads to is not encoded here.
    /// </summary>
    public static readonly OneburgerIngredientType SHAKE_CUP = new OneburgerIngredientType(
        name: "SHAKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.SHAKE_CUP_SPOT,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_ICECREAM_SPOT,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    //CHOCOLATE SHAKE
    public static readonly OneburgerIngredientType READY_CHOCOLATE_SHAKE = new OneburgerIngredientType(
        name: "READY_CHOCOLATE_SHAKE",
        deliverableType: OneburguerDeliverableType.DRINK,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SHAKE_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SHAKE
    );

    /// <summary>
    /// INSTANT step between MIXING_CHOCOLATE_SHAKE_CUP and READY_CHOCOLATE_SHAKE.
    /// GetPreviewIngredientForm passes through INSTANT entries: asked for READY_CHOCOLATE_SHAKE, it
    /// finds this entry, recurses, and returns MIXING_CHOCOLATE_SHAKE_CUP.
    /// </summary>
    public static readonly OneburgerIngredientType OPEN_READY_CHOCOLATE_SHAKE = new OneburgerIngredientType(
        name: "OPEN_READY_CHOCOLATE_SHAKE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: READY_CHOCOLATE_SHAKE,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.INSTANT,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Sits in SHAKE_MACHINE_MIX_SPOT and becomes OPEN_READY_CHOCOLATE_SHAKE after a TIME delay of
    /// 5. That entry then turns straight into the deliverable shake.
    /// </summary>
    public static readonly OneburgerIngredientType MIXING_CHOCOLATE_SHAKE_CUP = new OneburgerIngredientType(
        name: "MIXING_CHOCOLATE_SHAKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: OPEN_READY_CHOCOLATE_SHAKE,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Produced by EMPTY_CHOCOLATE_SHAKE_CUP and waiting at SHAKE_MACHINE_MIX_SPOT. It is
    /// ACTION_REQUIRED with a null NextIngredientType, so no entry in this table links it to
    /// MIXING_CHOCOLATE_SHAKE_CUP.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_CHOCOLATE_SHAKE = new OneburgerIngredientType(
        name: "FULL_CHOCOLATE_SHAKE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// First timed step of the chocolate line: at SHAKE_MACHINE_ICECREAM_SPOT it becomes
    /// FULL_CHOCOLATE_SHAKE after a delay of 5. The links recorded for this flavour are EMPTY to
    /// FULL (TIME 5), MIXING to OPEN_READY (TIME 5) and OPEN_READY to READY (INSTANT).
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_CHOCOLATE_SHAKE_CUP = new OneburgerIngredientType(
        name: "EMPTY_CHOCOLATE_SHAKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FULL_CHOCOLATE_SHAKE,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_ICECREAM_SPOT,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,//o cup vai ser animado fora do plato
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    // STRAWBERRY SHAKE

    public static readonly OneburgerIngredientType READY_STRAWBERRY_SHAKE = new OneburgerIngredientType(
        name: "READY_STRAWBERRY_SHAKE",
        deliverableType: OneburguerDeliverableType.DRINK,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.SHAKE_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SHAKE
    );

    /// <summary>
    /// Strawberry twin of OPEN_READY_CHOCOLATE_SHAKE; GetPreviewIngredientForm passes through it in
    /// the same way.
    /// </summary>
    public static readonly OneburgerIngredientType OPEN_READY_STRAWBERRY_SHAKE = new OneburgerIngredientType(
        name: "OPEN_READY_STRAWBERRY_SHAKE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: READY_STRAWBERRY_SHAKE,
        nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
        transformationType: OneburguerIngredientTransformType.INSTANT,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Matches MIXING_CHOCOLATE_SHAKE_CUP field for field except for the entry it becomes.
    /// </summary>
    public static readonly OneburgerIngredientType MIXING_STRAWBERRY_SHAKE_CUP = new OneburgerIngredientType(
        name: "MIXING_STRAWBERRY_SHAKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: OPEN_READY_STRAWBERRY_SHAKE,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Like FULL_CHOCOLATE_SHAKE, an ACTION_REQUIRED stop with no successor recorded here.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_STRAWBERRY_SHAKE = new OneburgerIngredientType(
        name: "FULL_STRAWBERRY_SHAKE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_MIX_SPOT,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Becomes FULL_STRAWBERRY_SHAKE after a delay of 5. Both ready shakes share the SHAKE price
    /// type and the SHAKE_MACHINE acquisition element.
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_STRAWBERRY_SHAKE_CUP = new OneburgerIngredientType(
        name: "EMPTY_STRAWBERRY_SHAKE_CUP",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FULL_STRAWBERRY_SHAKE,
        nextPosition: OneburguerIngredientPositionType.SHAKE_MACHINE_ICECREAM_SPOT,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,//o cup vai ser animado fora do plato
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Ready nuggets share TRAY_SIDE and, through UMBOXED_NUGGET, FRY_BOX with the first fries
    /// line. Of the three store arrays, only store2_deliverables lists this entry.
    /// </summary>
    public static readonly OneburgerIngredientType READY_NUGGET = new OneburgerIngredientType(
        name: "READY_NUGGET",
        deliverableType: OneburguerDeliverableType.SIDES,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.NUGGET,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.NUGGET
    );

    /// <summary>
    /// Combines with the same FRY_BOX as UMBOXED_FRIES. IsCombinationOrigem(FRY_BOX, READY_NUGGET)
    /// returns true because this is the first values entry whose NextIngredientType is
    /// READY_NUGGET, and its CombineIngredientType is FRY_BOX.
    /// </summary>
    public static readonly OneburgerIngredientType UMBOXED_NUGGET = new OneburgerIngredientType(
        name: "UMBOXED_NUGGET",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: READY_NUGGET,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.COMBINE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: FRY_BOX,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Raw nuggets use the same FRYER and the same delay of 8 as RAW_FRY, and lead to
    /// UMBOXED_NUGGET.
    /// </summary>
    public static readonly OneburgerIngredientType RAW_NUGGET = new OneburgerIngredientType(
       name: "RAW_NUGGET",
       deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
       fontPosition: OneburguerIngredientPositionType.RAW_NUGGET_BAG,
       nextIngredientType: UMBOXED_NUGGET,
       nextPosition: OneburguerIngredientPositionType.FRYER,
       transformationType: OneburguerIngredientTransformType.TIME,
       transformTimeSec: 8,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: null,
       upgradeDependence: null,
       basePrice: null
    );

    //Burger 2 ingredients

    public static readonly OneburgerIngredientType JAMON = new OneburgerIngredientType(
        name: "JAMON",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.JAMON_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.JAMON,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.BACON
    );

    /// <summary>
    /// Variant that takes CHEESE's slot in store3_deliverables while reusing the CHEESE price type;
    /// it has its own plate and its own acquisition element.
    /// </summary>
    public static readonly OneburgerIngredientType BLUE_CHEESE = new OneburgerIngredientType(
        name: "BLUE_CHEESE",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.BLUE_CHEESE_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.BLUECHEESE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.CHEESE
    );

    /// <summary>
    /// Plain BURGER part from ONION_PLATE; of the three store arrays, only store3_deliverables
    /// lists it.
    /// </summary>
    public static readonly OneburgerIngredientType ONION = new OneburgerIngredientType(
        name: "ONION",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.ONION_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.ONION,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.ONION
    );

    /// <summary>
    /// Same pattern as ONION: a BURGER part with its own plate, price type and acquisition element,
    /// listed only in store3_deliverables.
    /// </summary>
    public static readonly OneburgerIngredientType PICKLES = new OneburgerIngredientType(
        name: "PICKLES",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.PICKLES_PLATE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.PICKLES,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.PICKLES
    );

    /// <summary>
    /// Bottle condiment like KETCHUP, but unlike KETCHUP and MUSTARD it names an acquisition
    /// element and has its own price type.
    /// </summary>
    public static readonly OneburgerIngredientType MAYONNAISE = new OneburgerIngredientType(
        name: "MAYONNAISE",
        deliverableType: OneburguerDeliverableType.BURGER,
        fontPosition: OneburguerIngredientPositionType.MAYONNAISE_BOTTLE,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_PLATE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.MAYONAISE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.MAYONNAISE
    );


    /// <summary>
    /// Second upgrade drink, with UpgradeDependence DRINK_MACHINE_TROPICAL and the price type
    /// SOFTDRINK_UP_2.
    /// </summary>
    public static readonly OneburgerIngredientType FULL_TROPICAL_CUP = new OneburgerIngredientType(
         name: "FULL_TROPICAL_CUP",
         deliverableType: OneburguerDeliverableType.DRINK,
         fontPosition: null,
         nextIngredientType: null,
         nextPosition: OneburguerIngredientPositionType.TRAY_SOFTDRINK,
         transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
         transformTimeSec: 0,
         hasTransformAnimation: false,
         isOutsideAnimation: false,
         combineIngredientType: null,
         deliveryElementDependence: OneBurgerAcquisitionElementType.SOFTDRINK_MACHINE,
         upgradeDependence: OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL,
         basePrice: OneburgerIngredientPriceType.SOFTDRINK_UP_2
     );

    /// <summary>
    /// Declared after FULL_TROPICAL_CUP for the same initialization-order reason as the other empty
    /// cups. In values it is listed before FULL_TROPICAL_CUP, which does no harm because values is
    /// built only after every field exists.
    /// </summary>
    public static readonly OneburgerIngredientType EMPTY_TROPICAL_CUP = new OneburgerIngredientType(
          name: "EMPTY_TROPICAL_CUP",
          deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
          fontPosition: null,
          nextIngredientType: FULL_TROPICAL_CUP,
          nextPosition: OneburguerIngredientPositionType.SOFTDRINK_MACHINE,
          transformationType: OneburguerIngredientTransformType.TIME,
          transformTimeSec: 5,
          hasTransformAnimation: true,
          isOutsideAnimation: true,//o cup vai ser animado fora do plato
          combineIngredientType: null,
          deliveryElementDependence: null,
          upgradeDependence: null,
          basePrice: null
      );
    //fritas 2

    public static readonly OneburgerIngredientType FRY_BOX_V2 = new OneburgerIngredientType(
       name: "FRY_BOX_V2",
       deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
       fontPosition: OneburguerIngredientPositionType.FRY_BOX_PILE_V2,
       nextIngredientType: null,
       nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
       transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
       transformTimeSec: 0,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: null,
       upgradeDependence: null,
       basePrice: null
   );

    /// <summary>
    /// Finished sauced fries for SIDES orders, priced with SAUCE_FRIES and reached from
    /// FRIES_WITHOUT_BBQ.
    /// </summary>
    public static readonly OneburgerIngredientType BBQ_FRIES = new OneburgerIngredientType(
        name: "BBQ_FRIES",
        deliverableType: OneburguerDeliverableType.SIDES,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
        transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: OneBurgerAcquisitionElementType.FRYER_MACHINE,
        upgradeDependence: null,
        basePrice: OneburgerIngredientPriceType.SAUCE_FRIES
    );

    /// <summary>
    /// Timed sauce step at SAUCE_MACHINE: it becomes BBQ_FRIES after a delay of 5. It has no
    /// FontPosition and no entry names it as NextIngredientType, so GetPreviewIngredientForm with
    /// FRIES_WITHOUT_BBQ returns null.
    /// </summary>
    public static readonly OneburgerIngredientType FRIES_WITHOUT_BBQ = new OneburgerIngredientType(
        name: "FRIES_WITHOUT_BBQ",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: BBQ_FRIES,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Cheddar counterpart of BBQ_FRIES, with the same price type and tray slot.
    /// </summary>
    public static readonly OneburgerIngredientType CHEDDAR_FRIES = new OneburgerIngredientType(
       name: "CHEDDAR_FRIES",
       deliverableType: OneburguerDeliverableType.SIDES,
       fontPosition: null,
       nextIngredientType: null,
       nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
       transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
       transformTimeSec: 0,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: OneBurgerAcquisitionElementType.FRYER_MACHINE,
       upgradeDependence: null,
       basePrice: OneburgerIngredientPriceType.SAUCE_FRIES
   );

    /// <summary>
    /// Becomes CHEDDAR_FRIES after a delay of 5, so GetPreviewIngredientForm with CHEDDAR_FRIES
    /// returns this entry.
    /// </summary>
    public static readonly OneburgerIngredientType FRIES_WITHOUT_CHEDDAR = new OneburgerIngredientType(
        name: "FRIES_WITHOUT_CHEDDAR",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: CHEDDAR_FRIES,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );    

    /// <summary>
    /// Result of combining UMBOXED_FRIES_V2 with FRY_BOX_V2. It is ACTION_REQUIRED with a null
    /// NextIngredientType, so the choice between the BBQ and cheddar steps is not recorded in this
    /// table.
    /// </summary>
    public static readonly OneburgerIngredientType FRIES_WITHOUT_SAUCE = new OneburgerIngredientType(
        name: "FRIES_WITHOUT_SAUCE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// COMBINE step of the second fries line, joined with FRY_BOX_V2 instead of FRY_BOX. Its
    /// NextPosition is SAUCE_MACHINE, the position where FRIES_WITHOUT_SAUCE also sits.
    /// </summary>
    public static readonly OneburgerIngredientType UMBOXED_FRIES_V2 = new OneburgerIngredientType(
        name: "UMBOXED_FRIES_V2",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: FRIES_WITHOUT_SAUCE,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.COMBINE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: FRY_BOX_V2,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Uses FRYER_V2 and RAW_FRIES_BAG_V2, apart from the positions of the first line, so
    /// GetIngredientByFont maps each bag to a different raw entry.
    /// </summary>
    public static readonly OneburgerIngredientType RAW_FRY_V2 = new OneburgerIngredientType(
       name: "RAW_FRY_V2",
       deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
       fontPosition: OneburguerIngredientPositionType.RAW_FRIES_BAG_V2,
       nextIngredientType: UMBOXED_FRIES_V2,
       nextPosition: OneburguerIngredientPositionType.FRYER_V2,
       transformationType: OneburguerIngredientTransformType.TIME,
       transformTimeSec: 8,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: null,
       upgradeDependence: null,
       basePrice: null
    );

    //nuggests 2

    public static readonly OneburgerIngredientType BBQ_NUGGET = new OneburgerIngredientType(
       name: "BBQ_NUGGET",
       deliverableType: OneburguerDeliverableType.SIDES,
       fontPosition: null,
       nextIngredientType: null,
       nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
       transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
       transformTimeSec: 0,
       hasTransformAnimation: false,
       isOutsideAnimation: false,
       combineIngredientType: null,
       deliveryElementDependence: OneBurgerAcquisitionElementType.NUGGET,
       upgradeDependence: null,
       basePrice: OneburgerIngredientPriceType.SAUCE_NUGGET
   );

    /// <summary>
    /// Becomes BBQ_NUGGET after a delay of 5 at SAUCE_MACHINE, the same machine the fries sauce
    /// steps use.
    /// </summary>
    public static readonly OneburgerIngredientType NUGGET_WITHOUT_BBQ = new OneburgerIngredientType(
        name: "NUGGET_WITHOUT_BBQ",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: BBQ_NUGGET,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Priced with SAUCE_NUGGET like BBQ_NUGGET, and tied to the NUGGET acquisition element like
    /// READY_NUGGET.
    /// </summary>
    public static readonly OneburgerIngredientType CHEDDAR_NUGGET = new OneburgerIngredientType(
      name: "CHEDDAR_NUGGET",
      deliverableType: OneburguerDeliverableType.SIDES,
      fontPosition: null,
      nextIngredientType: null,
      nextPosition: OneburguerIngredientPositionType.TRAY_SIDE,
      transformationType: OneburguerIngredientTransformType.DONT_CHANGE,
      transformTimeSec: 0,
      hasTransformAnimation: false,
      isOutsideAnimation: false,
      combineIngredientType: null,
      deliveryElementDependence: OneBurgerAcquisitionElementType.NUGGET,
      upgradeDependence: null,
      basePrice: OneburgerIngredientPriceType.SAUCE_NUGGET
  );

    /// <summary>
    /// Timed step toward CHEDDAR_NUGGET, with the same delay and flags as NUGGET_WITHOUT_BBQ.
    /// </summary>
    public static readonly OneburgerIngredientType NUGGET_WITHOUT_CHEDDAR = new OneburgerIngredientType(
        name: "NUGGET_WITHOUT_CHEDDAR",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: CHEDDAR_NUGGET,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 5,
        hasTransformAnimation: true,
        isOutsideAnimation: true,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Unsauced output of the second nugget line; like FRIES_WITHOUT_SAUCE it waits for an action
    /// and names no successor.
    /// </summary>
    public static readonly OneburgerIngredientType NUGGET_WITHOUT_SAUCE = new OneburgerIngredientType(
        name: "NUGGET_WITHOUT_SAUCE",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: null,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.ACTION_REQUIRED,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );


    /// <summary>
    /// Combines with FRY_BOX_V2 into NUGGET_WITHOUT_SAUCE. IsCombinationOrigem(FRY_BOX_V2,
    /// NUGGET_WITHOUT_SAUCE) is true. IsCombinationOrigem(UMBOXED_NUGGET_V2, NUGGET_WITHOUT_SAUCE)
    /// is false, because the entry it finds has a CombineIngredientType that is not the source.
    /// </summary>
    public static readonly OneburgerIngredientType UMBOXED_NUGGET_V2 = new OneburgerIngredientType(
        name: "UMBOXED_NUGGET_V2",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: null,
        nextIngredientType: NUGGET_WITHOUT_SAUCE,
        nextPosition: OneburguerIngredientPositionType.SAUCE_MACHINE,
        transformationType: OneburguerIngredientTransformType.COMBINE,
        transformTimeSec: 0,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: FRY_BOX_V2,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    /// <summary>
    /// Last instance declared: every entry it depends on is above it, and the arrays further down
    /// reference it only after this point.
    /// </summary>
    public static readonly OneburgerIngredientType RAW_NUGGET_V2 = new OneburgerIngredientType(
        name: "RAW_NUGGET_V2",
        deliverableType: OneburguerDeliverableType.NOT_DELIVERABLE,
        fontPosition: OneburguerIngredientPositionType.RAW_NUGGET_BAG_V2,
        nextIngredientType: UMBOXED_NUGGET_V2,
        nextPosition: OneburguerIngredientPositionType.FRYER_V2,
        transformationType: OneburguerIngredientTransformType.TIME,
        transformTimeSec: 8,
        hasTransformAnimation: false,
        isOutsideAnimation: false,
        combineIngredientType: null,
        deliveryElementDependence: null,
        upgradeDependence: null,
        basePrice: null
    );

    // Auxiliares

    public readonly string Name;
    /// <summary>
    /// Order category the entry counts for. The store lookups filter on it, and IsCombinationOrigem
    /// accepts only NOT_DELIVERABLE sources.
    /// </summary>
    public readonly OneburguerDeliverableType DeliverableType;
    /// <summary>
    /// The constructor sets this to null and no argument feeds it, so every instance holds null.
    /// </summary>
    public readonly Sprite IngredientSprite;
    /// <summary>
    /// Where the entry can be picked up. It is null for entries that only arise from another entry,
    /// and GetIngredientByFont skips those entries.
    /// </summary>
    public readonly OneburguerIngredientPositionType FontPosition;
    /// <summary>
    /// The entry this one turns into, or null at the end of a chain or at an ACTION_REQUIRED step.
    /// IsCombinationOrigem and GetPreviewIngredientForm search values backwards along this link.
    /// </summary>
    public readonly OneburgerIngredientType NextIngredientType;
    /// <summary>
    /// Where the entry is placed next: a tray slot for ready items, the machine or plate that
    /// changes them for raw or intermediate ones.
    /// </summary>
    public readonly OneburguerIngredientPositionType NextPosition;
    /// <summary>
    /// How the change to NextIngredientType happens. This table uses DONT_CHANGE, TIME, COMBINE,
    /// INSTANT and ACTION_REQUIRED, and only INSTANT gets special handling in this class.
    /// </summary>
    public readonly OneburguerIngredientTransformType TransformationType;
    /// <summary>
    /// Nonzero only for TIME entries, where it is 5, 6 or 8 in this table; every other entry passes
    /// 0.
    /// </summary>
    public readonly int TransformTimeSec;
    /// <summary>
    /// True for most TIME entries; the fryer steps RAW_FRY, RAW_NUGGET and their V2 forms leave it
    /// false.
    /// </summary>
    public readonly bool HasTransformAnimation;
    /// <summary>
    /// Set only where HasTransformAnimation is also set; among the animated entries, only MEAT and
    /// SAUSAGE leave it false.
    /// </summary>
    public readonly bool IsOutsideAnimation;
    /// <summary>
    /// Partner used in a COMBINE step. Only the four UMBOXED_* entries set it, each to FRY_BOX or
    /// FRY_BOX_V2.
    /// </summary>
    public readonly OneburgerIngredientType CombineIngredientType;
    /// <summary>
    /// Set on every deliverable entry except BREAD, READY_MEAT, KETCHUP and MUSTARD, and null on
    /// every NOT_DELIVERABLE entry.
    /// </summary>
    public readonly OneBurgerAcquisitionElementType DeliveryElementDependence;
    /// <summary>
    /// Non-null only on FULL_LEMON_CUP and FULL_TROPICAL_CUP.
    /// </summary>
    public readonly OneBurgerUpdateElement UpgradeDependence;
    /// <summary>
    /// Every NOT_DELIVERABLE entry leaves this null. Some deliverables share a price type, such as
    /// JAMON with BACON and BLUE_CHEESE with CHEESE.
    /// </summary>
    public readonly OneburgerIngredientPriceType BasePrice;
    

    /// <summary>
    /// Private by default, so only the static fields above can call it. It copies each argument
    /// into the matching readonly field without checks, so a null or a zero passed here is stored
    /// as is.
    /// </summary>
    OneburgerIngredientType(
        string name,
        OneburguerDeliverableType deliverableType,
        OneburguerIngredientPositionType fontPosition,
        OneburgerIngredientType nextIngredientType,
        OneburguerIngredientPositionType nextPosition,
        OneburguerIngredientTransformType transformationType,
        int transformTimeSec,
        bool hasTransformAnimation,
        bool isOutsideAnimation,
        OneburgerIngredientType combineIngredientType,
        OneBurgerAcquisitionElementType deliveryElementDependence,
        OneBurgerUpdateElement upgradeDependence,
        OneburgerIngredientPriceType basePrice)
    {
        this.Name = name;
        this.DeliverableType = deliverableType;
        this.IngredientSprite = null;
        this.FontPosition = fontPosition;
        this.NextIngredientType = nextIngredientType;
        this.NextPosition = nextPosition;
        this.TransformationType = transformationType;
        this.TransformTimeSec = transformTimeSec;
        this.HasTransformAnimation = hasTransformAnimation;
        this.IsOutsideAnimation = isOutsideAnimation;
        this.CombineIngredientType = combineIngredientType;
        this.DeliveryElementDependence = deliveryElementDependence;
        this.UpgradeDependence = upgradeDependence;
        this.BasePrice = basePrice;
    }

    //vai ser usado para pegar uma ingrediente a partir de um plato
    public static OneburgerIngredientType GetIngredientByFont(OneburguerIngredientPositionType font)
    {
        // Linear scan in values order that returns the first entry whose FontPosition equals font;
        // for example, RAW_FRIES_BAG_V2 matches RAW_FRY_V2. An instance left out of values could
        // never be found here.
        foreach (OneburgerIngredientType ingredientType in OneburgerIngredientType.values)
        {
            // Entries without a FontPosition are skipped before the comparison, so items that only
            // come from a transformation are never returned.
            if (ingredientType.FontPosition == null)
                continue;
            else if (ingredientType.FontPosition != font)
                continue;
            else
                return ingredientType;
        }
        // Reached when no listed entry uses that position, so callers must handle a null result.
        return null;//nenhum achou
    }

    /// <summary>
    /// Maps a store to its static deliverables array and returns that shared array itself, not a
    /// copy. Writing into its elements would change it for every caller, because readonly only
    /// stops the field from being reassigned.
    /// </summary>
    public static OneburgerIngredientType[] GetDeliverableIngredientsByStore(OneburgerStoreType store)
    {
        OneburgerIngredientType[] deliverables = null;
        // A store value other than the three checked here leaves deliverables null, and the
        // callers below treat that as a store with nothing to offer.
        if (store == OneburgerStoreType.LITTLE_STORE)
            deliverables = store1_deliverables;
        else if (store == OneburgerStoreType.MEDIUM_STORE)
            deliverables = store2_deliverables;
        else if (store == OneburgerStoreType.BIG_STORE)
            deliverables = store3_deliverables;
        return deliverables;
    }

    /// <summary>
    /// Picks a uniformly random deliverable of the given category from the store's list, or returns
    /// null. With LITTLE_STORE and DRINK the filtered list is FULL_COKE_CUP and FULL_ORANGE_CUP,
    /// each returned with chance 1/2. The store arrays hold no NOT_DELIVERABLE entries, so asking
    /// for that category gives null.
    /// </summary>
    public static OneburgerIngredientType GetRandomIngredientByDeliverable(OneburguerDeliverableType deliverable, OneburgerStoreType store)
    {
        OneburgerIngredientType[] deliverables = GetDeliverableIngredientsByStore(store);
        // A null or empty store list skips the filtering and falls through to null.
        if (deliverables != null && deliverables.Length > 0)
        {
            List<OneburgerIngredientType> ingredientFilter = new List<OneburgerIngredientType>();
            foreach(OneburgerIngredientType ingredient in deliverables)
            {
                // The filter keeps array order and has no duplicate check, so a repeated entry in
                // a store array would raise its odds; none of the three arrays repeats an entry.
                if (ingredient.DeliverableType == deliverable)
                    ingredientFilter.Add(ingredient);
            }

            // UnityEngine.Random.Range with int arguments excludes the upper bound, so the index
            // runs from 0 to Count - 1.
            if (ingredientFilter != null && ingredientFilter.Count > 0)
                return ingredientFilter[UnityEngine.Random.Range(0, ingredientFilter.Count)];
        }
        return null;
    }

    /// <summary>
    /// Works like GetRandomIngredientByDeliverable restricted to BURGER, but each candidate must
    /// also pass oneburgerGame.acquisitionManager.IsAvailableIngredient. LITTLE_STORE has 8 BURGER
    /// entries; if 3 of them pass, each is returned with chance 1/3, and if none pass the result is
    /// null.
    /// </summary>
    public static OneburgerIngredientType GetAvaiableBurgerRandomIngredient(OneburgerStoreType store, OneburgerGameManager oneburgerGame)
    {        
        OneburgerIngredientType[] deliverables = GetDeliverableIngredientsByStore(store);
        if (deliverables != null && deliverables.Length > 0)
        {
            List<OneburgerIngredientType> ingredientFilter = new List<OneburgerIngredientType>();
            foreach (OneburgerIngredientType ingredient in deliverables)
            {
                // The category test comes first, so the acquisition manager is queried only for
                // BURGER entries.
                if (ingredient.DeliverableType != OneburguerDeliverableType.BURGER)//so pode ser burguer
                    continue;
                else if (!oneburgerGame.acquisitionManager.IsAvailableIngredient(ingredient))
                    continue;//so eh disponivel caso ja tenha o que precisa para adquirir ;)
                else
                    ingredientFilter.Add(ingredient);
            }

            if (ingredientFilter != null && ingredientFilter.Count > 0)
                return ingredientFilter[UnityEngine.Random.Range(0, ingredientFilter.Count)];
        }
        // Returned for an unmapped store, or when no BURGER entry passes the availability check.
        return null;
    }

    //verifica se a connexao entre dois ingredientes eh origem / destino para casos de pilha
    public static bool IsCombinationOrigem(OneburgerIngredientType sourceIngredientType, OneburgerIngredientType finalIngredientType)
    {
        // A null source throws here when its DeliverableType is read. A deliverable source returns
        // false at once, so only NOT_DELIVERABLE entries can count as a combination's origin.
        if (sourceIngredientType.DeliverableType != OneburguerDeliverableType.NOT_DELIVERABLE)
            return false;//so ingredientes podem ser origem

        // Only the first entry in values whose NextIngredientType is the final type decides the
        // answer; later producers of the same final type are never examined. For source FRY_BOX
        // and final READY_FRIES, the scan finds UMBOXED_FRIES, whose CombineIngredientType is
        // FRY_BOX, so the result is true. For source UMBOXED_FRIES with the same final type, it
        // finds the same entry and returns false.
        foreach (OneburgerIngredientType ingredientType in OneburgerIngredientType.values)
        {
            if (ingredientType.NextIngredientType != finalIngredientType)
                continue;
            else if (sourceIngredientType == ingredientType.CombineIngredientType) // combinacao bilateral
                return true;
            else
                return false;//se nao eh origem soh pode ser destino
        }
        // Also the result when nothing in values produces the final type, as with BREAD.
        return false;
    }

    /// <summary>
    /// Membership test by reference, which amounts to identity because each instance is unique.
    /// store3_deliverables lists JAMON where the other arrays have BACON, so (BIG_STORE, BACON) is
    /// false; the result is also false for any store the lookup does not map.
    /// </summary>
    public static bool isIngredientAvaiableAtStore(OneburgerStoreType store, OneburgerIngredientType ingredient)
    {
        OneburgerIngredientType[] deliverables = GetDeliverableIngredientsByStore(store);
        if (deliverables != null && deliverables.Length > 0)
        {
            foreach (OneburgerIngredientType ingredientItem in deliverables)
            {
                if (ingredientItem == ingredient)
                    return true;
            }
        }
        return false;
    }

    //caso seja um ingrediente pronto ex: pao, vai ser ele mesmo
    //caso ele tenha uma forma crua ex: carne crua, entao vai retornar essa de forma crua ex: meat
    public static OneburgerIngredientType GetPreviewIngredientForm(OneburgerStoreType store, OneburgerIngredientType ingredient)
    {
       // Walks one step back along NextIngredientType and takes the first producer in values
       // order: READY_MEAT gives MEAT, and FULL_COKE_CUP gives EMPTY_COKE_CUP. An entry that
       // nothing produces, BREAD included, gives null rather than itself.
       foreach (OneburgerIngredientType ingredientType in OneburgerIngredientType.values)
        {
            // When the producer is INSTANT, the search repeats from that producer:
            // READY_STRAWBERRY_SHAKE finds OPEN_READY_STRAWBERRY_SHAKE, recurses, and returns
            // MIXING_STRAWBERRY_SHAKE_CUP. The table must contain no cycle of INSTANT entries, or
            // this recursion would not end.
            if (ingredientType.NextIngredientType == ingredient)
            {
                //ingrediente de transformacao que acontece quando no slot (ja esta na mao)
                if (ingredientType.TransformationType == OneburguerIngredientTransformType.INSTANT)
                    return GetPreviewIngredientForm(store, ingredientType);

                // TIME, COMBINE and ACTION_REQUIRED producers all stop the walk here, so
                // READY_FRIES yields UMBOXED_FRIES rather than RAW_FRY.
                return ingredientType;
            }
        }
        // Returned when no entry in values names the argument as its NextIngredientType.
        return null;
    }

    // Stores
    public static readonly OneburgerIngredientType[] values = new OneburgerIngredientType[] {
        //Sandwich
        BREAD,
        TOMATO,
        LETTUCE,
        BACON,
        CHEESE,
        MEAT,
        READY_MEAT,

        //Drink
        SOFTDRINK_CUP,
        EMPTY_COKE_CUP,
        FULL_COKE_CUP,
        EMPTY_ORANGE_CUP,
        FULL_ORANGE_CUP,

        //Sides
        FRY_BOX,
        RAW_FRY,
        UMBOXED_FRIES,
        READY_FRIES,

        KETCHUP,
        MUSTARD,

        READY_SAUSAGE,
        SAUSAGE,

        READY_NUGGET,
        UMBOXED_NUGGET,
        RAW_NUGGET,

        //Upgrade 1
        FULL_LEMON_CUP,
        EMPTY_LEMON_CUP,

        ONION,
        MAYONNAISE,

        //Upgrade 2 
        EMPTY_TROPICAL_CUP,
        FULL_TROPICAL_CUP,

        FRY_BOX_V2,

        BBQ_FRIES,
        FRIES_WITHOUT_BBQ,

        CHEDDAR_FRIES,
        FRIES_WITHOUT_CHEDDAR,

        FRIES_WITHOUT_SAUCE,

        UMBOXED_FRIES_V2,
        RAW_FRY_V2,

        BBQ_NUGGET,
        NUGGET_WITHOUT_BBQ,

        CHEDDAR_NUGGET,
        NUGGET_WITHOUT_CHEDDAR,

        NUGGET_WITHOUT_SAUCE,

        UMBOXED_NUGGET_V2,
        RAW_NUGGET_V2,

        SHAKE_CUP,
        READY_CHOCOLATE_SHAKE,
        OPEN_READY_CHOCOLATE_SHAKE,
        MIXING_CHOCOLATE_SHAKE_CUP,
        FULL_CHOCOLATE_SHAKE,
        EMPTY_CHOCOLATE_SHAKE_CUP,
        READY_STRAWBERRY_SHAKE,
        OPEN_READY_STRAWBERRY_SHAKE,
        MIXING_STRAWBERRY_SHAKE_CUP,
        FULL_STRAWBERRY_SHAKE,
        EMPTY_STRAWBERRY_SHAKE_CUP,

        //Store 3
        BLUE_CHEESE,
        JAMON,
        PICKLES
    };

    /// <summary>
    /// LITTLE_STORE list: the base burger parts, two drinks, one side and two condiments.
    /// GetDeliverableIngredientsByStore returns this array, so adding an entry here makes it
    /// eligible for random picks and makes isIngredientAvaiableAtStore true for it in this store.
    /// </summary>
    public static readonly OneburgerIngredientType[] store1_deliverables = new OneburgerIngredientType[] {
        //Sandwich
        BREAD,
        TOMATO,
        LETTUCE,
        BACON,
        CHEESE,
        READY_MEAT,
        
        //Drink
        FULL_COKE_CUP,
        FULL_ORANGE_CUP, 

        READY_FRIES,

        KETCHUP,
        MUSTARD,
    };

    /// <summary>
    /// MEDIUM_STORE list: the store1 entries plus FULL_LEMON_CUP, READY_SAUSAGE, READY_NUGGET and
    /// both ready shakes. A random SIDES pick here chooses READY_FRIES or READY_NUGGET, each with
    /// chance 1/2.
    /// </summary>
    public static readonly OneburgerIngredientType[] store2_deliverables = new OneburgerIngredientType[] {
        //Sandwich
        BREAD,
        TOMATO,
        LETTUCE,
        BACON,
        CHEESE,
        READY_MEAT,

        //Drink
        FULL_COKE_CUP,
        FULL_ORANGE_CUP,
        FULL_LEMON_CUP,

        READY_FRIES,

        KETCHUP,
        MUSTARD,

        READY_SAUSAGE,

        READY_NUGGET,


        READY_CHOCOLATE_SHAKE,
        READY_STRAWBERRY_SHAKE,
    };

     /// <summary>
     /// BIG_STORE list: JAMON and BLUE_CHEESE take the places of BACON and CHEESE, the four sauced
     /// sides replace READY_FRIES and READY_NUGGET, and PICKLES, ONION and MAYONNAISE are added. A
     /// random DRINK pick here chooses among five entries, each with chance 1/5.
     /// </summary>
     public static readonly OneburgerIngredientType[] store3_deliverables = new OneburgerIngredientType[] {
        //Sandwich
        BREAD,
        TOMATO,
        LETTUCE,
        JAMON, //BACON
        BLUE_CHEESE, //CHEESE
        READY_MEAT,

        //Drink
        FULL_COKE_CUP,
        FULL_ORANGE_CUP,
        FULL_LEMON_CUP,

        KETCHUP,
        MUSTARD,

        READY_SAUSAGE,


        READY_CHOCOLATE_SHAKE,
        READY_STRAWBERRY_SHAKE,

        PICKLES,
        ONION,
        MAYONNAISE,

        CHEDDAR_FRIES,
        CHEDDAR_NUGGET,
        BBQ_FRIES,
        BBQ_NUGGET,
    };
}
