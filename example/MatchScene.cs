/*
 * Builds a store's play scene in code and hands every piece to a MatchSceneManager that is added
 * to the canvas first. The kitchen goes in first, one of three layouts chosen by store id, then
 * the top banner and the playing, idle, shop, end-of-day and start-animation panels, each later
 * one drawn over the earlier; all but the idle panel start inactive. Stations are placed with X
 * and Y on a six-column grid. Station gives each one its tag, a MatchActionPosition and, when
 * given an element, an ElementAvailabilityControl. Machines sit under a screen-sized group, so
 * their stations use the same grid and share one control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using P = OneburguerIngredientPositionType;

/// <summary>
/// The objects of "MatchSceneStore1..3": the scene manager, the idle, play, shop and end-of-day
/// panels, the start animation and the kitchen. Stations are named after their tag (with a number
/// where a store has several) and sit in a grid of cells that never overlap, so a tap at a
/// station's centre hits that station only. Objects that fill an inspector field carry its name.
/// </summary>
public static class MatchScene
{
    /// <summary>
    /// Stations are 20 narrower and 30 shorter than their cells, leaving a gap between neighbours.
    /// </summary>
    const float CellW = 180, CellH = 170, StationW = 160, StationH = 140;

    public static void Build(int storeId)
    {
        GameObject canvas = Ui.Canvas("MatchSceneStore" + storeId);
        // Added first, so its Start (which picks the selected store) runs before the stations'.
        MatchSceneManager scene = canvas.AddComponent<MatchSceneManager>();
        scene.StoreId = storeId;
        // The scene opens in idle mode, matching the idle panel being the only mode panel left
        // active.
        scene.MatchPlayMode = OneburgerMatchPlayModeType.IDLE;
        scene.InputHandler = canvas.AddComponent<MatchInputHandler>();
        scene.parentCanvas = canvas;

        // The kitchen is always shown; the stations that a store sells are hidden by their
        // ElementAvailabilityControl until bought.
        GameObject kitchen = Ui.Make("Kitchen", canvas, 0, 0, 1080, 1920);
        // Any id other than 1 or 2 builds the third kitchen.
        if (storeId == 1) Store1(kitchen);
        else if (storeId == 2) Store2(kitchen);
        else Store3(kitchen);

        // Height starts at zero; with the top pivot set below, any later height extends the banner
        // downward from the top edge.
        scene.TopBannerBkg = Ui.Picture("TopBannerBkg", canvas, 0, 0, 1080, 0);
        Top(scene.TopBannerBkg.gameObject, 0);
        scene.TopBannerBkg.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
        // No banner until the ads manager shows one.
        scene.TopBannerBkg.enabled = false;

        // Panels are added in this order, so the start animation, added last, is drawn over
        // everything, and the kitchen, added first, under everything.
        BuildPlaying(scene, canvas);
        BuildIdle(scene, canvas);
        BuildShop(scene, canvas);
        BuildEndMatch(scene, canvas);
        BuildStartAnime(scene, canvas);
    }

    // ---- the three kitchens: lists of stations, machines and decor ----

    static void Store1(GameObject k)
    {
        // In the first store bread and meat have no element, so they are always shown; the other
        // two stores give them elements.
        Station(k, P.BREAD_SPOT, 0, 0);
        Station(k, P.MEAT_SPOT, 1, 0);
        // Hot plates fill row 0 from column 2 onwards: two here, at columns 2 and 3.
        HotPlates(k, 2);
        Station(k, P.TOMATO_PLATE, 0, 1, "TOMATO");
        Station(k, P.LETTUCE_PLATE, 1, 1, "LETTUCE");
        Station(k, P.BACON_PLATE, 2, 1, "BACON");
        Station(k, P.CHEESE_PLATE, 3, 1, "CHEESE");
        Station(k, P.KETCHUP_BOTTLE, 4, 1, "KETCHUP");
        Station(k, P.MUSTARD_BOTTLE, 5, 1, "MUSTARD");
        // Drinks go on row 3 with only cola and orange and a single tap; fries go on row 5.
        DrinkMachine(k, 3, false, false);
        Fryer(k, "FRYER_MACHINE", P.FRY_BOX_PILE, P.RAW_FRIES_BAG, P.FRYER, 5);
        Decor(k, "PICTURE", "PLANT_VASE", "SOUNDBOX", "TABLE");
    }

    static void Store2(GameObject k)
    {
        Station(k, P.BREAD_SPOT, 0, 0, "BREAD");
        Station(k, P.MEAT_SPOT, 1, 0, "MEAT");
        // Three hot plates take columns 2 to 4, leaving column 5 of row 0 for the sausage.
        HotPlates(k, 3);
        Station(k, P.SAUSAGE_SPOT, 5, 0, "SAUSAGE");
        Station(k, P.TOMATO_PLATE, 0, 1, "TOMATO_2");
        Station(k, P.LETTUCE_PLATE, 1, 1, "LETTUCE");
        Station(k, P.BACON_PLATE, 2, 1, "BACON");
        Station(k, P.CHEESE_PLATE, 3, 1, "CHEESE");
        Station(k, P.KETCHUP_BOTTLE, 4, 1, "KETCHUP");
        Station(k, P.MUSTARD_BOTTLE, 5, 1, "MUSTARD");
        DrinkMachine(k, 3, true, false);
        // The shake machine takes row 4, between the drinks on row 3 and the fryer on row 5.
        ShakeMachine(k, 4);
        Fryer(k, "FRYER_MACHINE_2", P.FRY_BOX_PILE, P.RAW_FRIES_BAG, P.FRYER, 5);
        // Column 3 of row 5 is free, since the fryer group fills columns 0 to 2.
        Station(k, P.RAW_NUGGET_BAG, 3, 5, "NUGGET");
        Decor(k, "TABLE_V2", "WALLPAPER", "TV", "LAMPS", "SCONCE");
    }

    static void Store3(GameObject k)
    {
        Station(k, P.BREAD_SPOT, 0, 0, "BREAD");
        Station(k, P.MEAT_SPOT, 1, 0, "MEAT");
        // Four hot plates fill row 0 up to column 5, so the sausage starts row 1 and the toppings
        // run on into row 2.
        HotPlates(k, 4);
        Station(k, P.SAUSAGE_SPOT, 0, 1, "SAUSAGE");
        Station(k, P.TOMATO_PLATE, 1, 1, "TOMATO_2");
        Station(k, P.LETTUCE_PLATE, 2, 1, "LETTUCE");
        Station(k, P.JAMON_PLATE, 3, 1, "JAMON");
        Station(k, P.BLUE_CHEESE_PLATE, 4, 1, "BLUECHEESE");
        Station(k, P.ONION_PLATE, 5, 1, "ONION");
        Station(k, P.PICKLES_PLATE, 0, 2, "PICKLES");
        Station(k, P.MAYONNAISE_BOTTLE, 1, 2, "MAYONNAISE");
        Station(k, P.KETCHUP_BOTTLE, 2, 2, "KETCHUP");
        Station(k, P.MUSTARD_BOTTLE, 3, 2, "MUSTARD");
        DrinkMachine(k, 3, true, true);
        ShakeMachine(k, 4);
        Fryer(k, "FRYER_MACHINE_2", P.FRY_BOX_PILE_V2, P.RAW_FRIES_BAG_V2, P.FRYER_V2, 5);
        Station(k, P.RAW_NUGGET_BAG_V2, 3, 5, "NUGGET");
        SideSauceMachineControl sauce = Station(k, P.SAUCE_MACHINE, 4, 5, "SAUCE_MACHINE").AddComponent<SideSauceMachineControl>();
        // The sauce machine is its own and only action position.
        sauce.machineActionPosition = new[] { sauce.gameObject };
        // The sauce buttons sit in the next cell, outside the station's rectangle.
        MachineButton(sauce.gameObject, "Salsa", sauce.OnSalsaBtnClick, CellW, 0, 0);
        MachineButton(sauce.gameObject, "Pesto", sauce.OnPestoBtnClick, CellW, 0, 1);
        Decor(k, "TABLE_V2", "PENDANT_LIGHTS", "BLACKBOARDS", "WOOD_PILARS", "SHELF");
    }

    // ---- kitchen helpers ----

    static float X(int col) => -450 + CellW * col;
    /// <summary>
    /// Columns 0 to 5 run from x -450 to 450, and rows 0 to 5 from y 350 down to -500; cell (2, 1)
    /// is centred at (-90, 180).
    /// </summary>
    static float Y(int row) => 350 - CellH * row;

    /// <summary>
    /// One station in a grid cell: an Image, the position name as tag, a MatchActionPosition and,
    /// when the store sells it, an ElementAvailabilityControl. Stations where an ingredient is
    /// timed get an AnimationSpot, a StatusBar and a TapAnim.
    /// </summary>
    static GameObject Station(GameObject parent, P tag, int col, int row, string element = null, string name = null)
    {
        // A station is named after its tag unless a name is given, as hot plates and the drink
        // taps do, so several stations with one tag can still be told apart by name.
        GameObject go = Ui.Picture(name ?? tag.Name, parent, X(col), Y(row), StationW, StationH).gameObject;
        go.tag = tag.Name;
        MatchActionPosition position = go.AddComponent<MatchActionPosition>();
        // A station counts as timed when some ingredient type moves onto this tag and changes
        // there by time.
        if (OneburgerIngredientType.values.Any(i => i.NextPosition == tag && i.TransformationType == OneburguerIngredientTransformType.TIME))
        {
            // The timing pieces are children of the station, reached as STATION/AnimationSpot,
            // STATION/StatusBar and STATION/TapAnim; the bar and the tap hint start hidden.
            position.AnimationSpot = Ui.Picture("AnimationSpot", go, 0, 0, 120, 100).gameObject;
            position.StatusBar = Ui.Picture("StatusBar", go, 0, 55, 140, 16).gameObject;
            position.StatusBar.AddComponent<StatusBarControl>();
            Ui.Picture("Fill", position.StatusBar, 0, 0, 140, 16);
            position.StatusBar.SetActive(false);
            position.TapAnim = Ui.Picture("TapAnim", go, 50, 30, 50, 50).gameObject;
            position.TapAnim.SetActive(false);
        }
        // Only FRY_BOX_PILE gets the shake animation, and with it stretched anchors, since that
        // animation measures size from the anchors.
        if (tag == P.FRY_BOX_PILE)
        {
            go.AddComponent<ShakeAnimationControl>();
            Stretch(go);
        }
        // Without an element the station is always present.
        if (element != null)
        {
            Availability(go, element, 0, -50);
        }
        return go;
    }

    static void HotPlates(GameObject k, int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Plate i sits in column 2 + i and carries the name and element HOT_PLATE_i, starting
            // at HOT_PLATE_0.
            Station(k, P.HOT_PLATE, 2 + i, 0, "HOT_PLATE_" + i, "HOT_PLATE_" + i);
        }
    }

    /// <summary>The element's control with its Add and Up buttons (inactive; it wires them itself).</summary>
    static ElementAvailabilityControl Availability(GameObject go, string element, float x, float y)
    {
        ElementAvailabilityControl control = go.AddComponent<ElementAvailabilityControl>();
        control.ElementName = element;
        // The two buttons are 70 wide and centred 40 either side of (x, y), so they are 80 apart
        // with a 10 gap between them.
        control.AddBtn = SmallButton("AddBtn", go, x - 40, y);
        control.UpBtn = SmallButton("UpBtn", go, x + 40, y);
        control.AddBtn.gameObject.SetActive(false);
        control.UpBtn.gameObject.SetActive(false);
        return control;
    }

    static Button SmallButton(string name, GameObject parent, float x, float y)
    {
        Button button = Ui.Button(name, parent, null, x, y);
        button.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 40);
        return button;
    }

    /// <summary>A machine's button; up to three stack in a cell of their own, centred on (x, y) of the parent.</summary>
    static Text MachineButton(GameObject parent, string name, Action onClick, float x, float y, int slot)
    {
        // Slot 0 is 50 above y, slot 1 on y and slot 2 50 below; with 40-tall buttons that leaves
        // 10 between them.
        Button button = Ui.Button(name, parent, onClick, x, y + 50 - 50 * slot);
        button.GetComponent<RectTransform>().sizeDelta = new Vector2(140, 40);
        return button.GetComponentInChildren<Text>();
    }

    /// <summary>A machine group: a screen-sized holder (so its children use kitchen cells) with the element's control.</summary>
    static GameObject Group(GameObject k, string name, string element, int col, int row)
    {
        // Centred at the origin and screen-sized, so X and Y place the group's children exactly
        // where they would sit in the kitchen itself.
        GameObject group = Ui.Make(name, k, 0, 0, 1080, 1920);
        // The control's buttons go 50 below the centre of the given cell.
        Availability(group, element, X(col), Y(row) - 50);
        return group;
    }

    /// <summary>
    /// Cup pile, the drink machine's tap(s) and the flavour buttons in one row. With two taps the
    /// second tap is shown by DRINK_MACHINE_TWO_TAPS (level 6) and the level after it (7).
    /// </summary>
    static void DrinkMachine(GameObject k, int row, bool lemon, bool twoTaps)
    {
        // The control's buttons sit under column 1, the first tap's cell.
        GameObject group = Group(k, "SoftdrinkMachine", "SOFTDRINK_MACHINE", 1, row);
        SoftdrinkMachineControl machine = group.AddComponent<SoftdrinkMachineControl>();
        ElementAvailabilityControl control = group.GetComponent<ElementAvailabilityControl>();
        Station(group, P.CUP_PILE, 0, row);
        // With two taps the first is renamed SOFTDRINK_MACHINE_0, so its name differs from the
        // second tap's objects.
        List<GameObject> taps = new List<GameObject> { Station(group, P.SOFTDRINK_MACHINE, 1, row, null, twoTaps ? "SOFTDRINK_MACHINE_0" : null) };
        control.UpgradeOptionList = new List<GameObject>();
        if (twoTaps)
        {
            // Two objects are built for column 2, both named SOFTDRINK_MACHINE_1, one per upgrade
            // level; each starts hidden and is listed both as an action position and as an upgrade
            // option.
            foreach (int level in new[] { 6, 7 })
            {
                GameObject tap = Station(group, P.SOFTDRINK_MACHINE, 2, row, null, "SOFTDRINK_MACHINE_1");
                ElementUpgradeControl upgrade = tap.AddComponent<ElementUpgradeControl>();
                upgrade.ElementUpgradeNum = level;
                // AcquisitionElementObject points each upgrade back to the group that holds the
                // machine's control.
                upgrade.AcquisitionElementObject = group;
                tap.SetActive(false);
                taps.Add(tap);
                control.UpgradeOptionList.Add(tap);
            }
        }
        machine.machineActionPosition = taps.ToArray();
        // Flavour buttons go in the column after the last tap: column 2 with one tap, column 3
        // with two.
        int buttons = twoTaps ? 3 : 2;
        machine.ColaTxt = MachineButton(group, "Cola", machine.OnCokeBtnClick, X(buttons), Y(row), 0);
        machine.OrangeTxt = MachineButton(group, "Orange", machine.OnOrangeBtnClick, X(buttons), Y(row), 1);
        if (lemon)
        {
            // LemonTxt stays unset in the first store, where no lemon button is built.
            machine.LemonTxt = MachineButton(group, "Lemon", machine.OnLemonBtnClick, X(buttons), Y(row), 2);
        }
    }

    static void ShakeMachine(GameObject k, int row)
    {
        // Cup, ice cream and mix spots fill columns 0 to 2 of the row and the buttons column 3;
        // the control sits under column 1.
        GameObject group = Group(k, "ShakeMachine", "SHAKE_MACHINE", 1, row);
        ShakeMachineControl machine = group.AddComponent<ShakeMachineControl>();
        Station(group, P.SHAKE_CUP_SPOT, 0, row);
        machine.machineIcecreamActionPosition = Station(group, P.SHAKE_MACHINE_ICECREAM_SPOT, 1, row);
        machine.machineMixActionPosition = Station(group, P.SHAKE_MACHINE_MIX_SPOT, 2, row);
        // The cup cover is a hidden child 40 above the ice cream spot's centre.
        machine.machineCupCover = Ui.Picture("machineCupCover", machine.machineIcecreamActionPosition, 0, 40, 100, 20).gameObject;
        machine.machineCupCover.SetActive(false);
        machine.ChocolateTxt = MachineButton(group, "Chocolate", machine.OnChocolateBtnClick, X(3), Y(row), 0);
        machine.StrawberryTxt = MachineButton(group, "Strawberry", machine.OnStrawberryBtnClick, X(3), Y(row), 1);
        MachineButton(group, "Mix", machine.OnMixBtnClick, X(3), Y(row), 2);
    }

    static void Fryer(GameObject k, string element, P boxPile, P bag, P fryer, int row)
    {
        // The fryer's control sits under column 2, the fryer's own cell; box pile, bag and fryer
        // fill columns 0 to 2.
        GameObject group = Group(k, "FryerMachine", element, 2, row);
        Station(group, boxPile, 0, row);
        Station(group, bag, 1, row);
        Station(group, fryer, 2, row);
    }

    /// <summary>Decor bought in the shop: an Image with its element's control, in a row under the kitchen.</summary>
    static void Decor(GameObject k, params string[] elements)
    {
        for (int i = 0; i < elements.Length; i++)
        {
            // Decor items share the grid's columns on a line at y -800, below the grid's last row
            // at -500; X(i) keeps up to six items within the six columns.
            GameObject go = Ui.Picture(elements[i], k, X(i), -800, StationW, 80).gameObject;
            // The control's buttons are centred on the decor item itself.
            Availability(go, elements[i], 0, 0);
        }
    }

    // ---- the mode panels ----

    /// <summary>Anchors an object to the top edge of its parent; y counts down from there.</summary>
    static void Top(GameObject go, float y)
    {
        RectTransform rt = go.GetComponent<RectTransform>();
        rt.anchorMin = new Vector2(0.5f, 1);
        rt.anchorMax = new Vector2(0.5f, 1);
        // x is always 0, so top-anchored objects stay centred horizontally.
        rt.anchoredPosition = new Vector2(0, y);
    }

    /// <summary>
    /// Turns an object's size into anchors on its (screen-sized) parent, keeping its rectangle, as the
    /// scene's stretched layout does: the game's slide and shake animations measure width and height
    /// from the anchors.
    /// </summary>
    static void Stretch(GameObject go)
    {
        RectTransform rt = go.GetComponent<RectTransform>();
        // The cast needs the parent to be a RectTransform; the parent's rect gives the sizes that
        // the anchors are fractions of.
        Rect parent = ((RectTransform)rt.parent).rect;
        Vector2 c = rt.anchoredPosition, size = rt.sizeDelta;
        // Assumes the object was centred on its parent. For the tray, centre (270, 600) and size
        // 500 by 300 in a 1080 by 1920 parent give anchorMin (0.519, 0.734) and anchorMax (0.981,
        // 0.891).
        rt.anchorMin = new Vector2(0.5f + (c.x - size.x / 2) / parent.width, 0.5f + (c.y - size.y / 2) / parent.height);
        rt.anchorMax = new Vector2(0.5f + (c.x + size.x / 2) / parent.width, 0.5f + (c.y + size.y / 2) / parent.height);
        // Zero size and offset make the rectangle exactly the anchor box, so it is unchanged on
        // screen.
        rt.sizeDelta = new Vector2(0, 0);
        rt.anchoredPosition = new Vector2(0, 0);
    }

    /// <summary>A top-anchored bar under the banner, placed again by the scene manager when the banner changes.</summary>
    static GameObject DinamicUI(string name, GameObject parent)
    {
        GameObject go = Ui.Picture(name, parent, 0, 0, 1080, 160).gameObject;
        // A 160-tall bar at -80 puts its top edge on the parent's top when its pivot is centred.
        Top(go, -80);
        return go;
    }

    static void BuildPlaying(MatchSceneManager scene, GameObject canvas)
    {
        GameObject playing = Ui.Make("PlayingModeGO", canvas, 0, 0, 1080, 1920);
        scene.PlayingModeGO = playing;
        scene.PlayDinamicUI = DinamicUI("PlayDinamicUI", playing);
        // Back button, clock, income and trash toggle are children of the bar, so they move with
        // it when the manager places it again.
        Ui.Button("PlayingBackBtn", scene.PlayDinamicUI, scene.OnPlayingBackBtnClick, -440, 0);
        scene.ClockProgress = Ui.Picture("ClockProgress", scene.PlayDinamicUI, -230, 0, 240, 40);
        scene.DayIncomeText = Ui.Label("DayIncomeText", scene.PlayDinamicUI, "", 60, 20);
        scene.DayIncomeCount = Ui.Label("DayIncomeCount", scene.PlayDinamicUI, "", 60, -20);
        Image trash = Ui.Picture("TrashModeToggle", scene.PlayDinamicUI, 420, 0, 120, 120);
        // The toggle gets a Toggle with no graphic; its listener receives the new isOn value, so
        // the toggle command turns trash mode on or off.
        scene.TrashModeToggle = trash.gameObject.AddComponent<Toggle>();
        scene.TrashModeToggle.onValueChanged.AddListener(scene.OnTrashModeClick);

        // The order paper is left of the screen's centre: the delivery animation divides by that distance.
        scene.OrderPaper = Ui.Picture("OrderPaper", playing, -290, 600, 420, 300).gameObject;
        scene.OrderPaper.AddComponent<ShakeAnimationControl>();
        Stretch(scene.OrderPaper);
        scene.OrderTxt = Ui.Label("OrderTxt", scene.OrderPaper, "", 0, 125);
        scene.OrderPrice = Ui.Label("OrderPrice", scene.OrderPaper, "", 130, -125).gameObject;
        // OrderArea and its arrow are children of the paper, so they move with it.
        scene.OrderArea = Ui.Make("OrderArea", scene.OrderPaper, 0, -5, 360, 200);
        scene.OrderArrow = Ui.Picture("OrderArrow", scene.OrderArea, -150, 0, 40, 40).gameObject;

        scene.Tray = Ui.Picture("Tray", playing, 270, 600, 500, 300).gameObject;
        scene.Tray.AddComponent<ShakeAnimationControl>();
        Stretch(scene.Tray);
        // Tray spots are centred vertically on the tray; at x -140, 60 and 185 with widths 200,
        // 140 and 100 they span -240..-40, -10..130 and 135..235, inside the tray's -250..250.
        scene.TrayBurguerPlate = TraySpot("TrayBurguerPlate", scene.Tray, P.TRAY_PLATE, -140, 200, 200);
        scene.TraySideSpot = TraySpot("TraySideSpot", scene.Tray, P.TRAY_SIDE, 60, 140, 140);
        scene.TrayDrinkSpot = TraySpot("TrayDrinkSpot", scene.Tray, P.TRAY_SOFTDRINK, 185, 100, 160);
        // Only the side and drink spots get the tray animation; the burger plate has none.
        scene.TraySideSpot.gameObject.AddComponent<IngredientTrayAnimationControl>();
        scene.TrayDrinkSpot.gameObject.AddComponent<IngredientTrayAnimationControl>();
        playing.SetActive(false);
    }

    static MatchActionPosition TraySpot(string name, GameObject tray, P tag, float x, float w, float h)
    {
        GameObject go = Ui.Picture(name, tray, x, 0, w, h).gameObject;
        // The tag makes each tray spot a position like a kitchen station.
        go.tag = tag.Name;
        return go.AddComponent<MatchActionPosition>();
    }

    static void BuildIdle(MatchSceneManager scene, GameObject canvas)
    {
        GameObject idle = Ui.Make("IdleModeGO", canvas, 0, 0, 1080, 1920);
        scene.IdleModeGO = idle;
        scene.IdleDinamicUI = DinamicUI("IdleDinamicUI", idle);
        // Home, day count, coins and quest button ride on the idle bar.
        Ui.Button("Home", scene.IdleDinamicUI, scene.OnHomeBtnClick, -440, 0);
        Ui.Label("DayCount", scene.IdleDinamicUI, "", -150, 0).gameObject.AddComponent<DisplayDayCountControl>();
        Ui.Label("Coins", scene.IdleDinamicUI, "", 150, 0).gameObject.AddComponent<CoinsControl>();
        scene.QuestBtn = Ui.Button("QuestBtn", scene.IdleDinamicUI, scene.OnQuestBtnPress, 440, 0).gameObject;
        scene.QuestPendingFlag = Ui.Picture("QuestPendingFlag", scene.QuestBtn, 50, 25, 30, 30).gameObject;
        scene.QuestPendingFlag.SetActive(false);
        // The quest button and its pending flag both start hidden.
        scene.QuestBtn.SetActive(false);
        // Only the Play button's label is kept on the manager.
        scene.PlayBtnTxt = Ui.Button("Play", idle, scene.OnPlayBtnClick, 150, -900).GetComponentInChildren<Text>();
        Ui.Button("Shop", idle, scene.OnShopBtnClick, -150, -900);
    }

    static void BuildShop(MatchSceneManager scene, GameObject canvas)
    {
        GameObject shop = Ui.Make("ShopModeGO", canvas, 0, 0, 1080, 1920);
        scene.ShopModeGO = shop;
        scene.ShopDinamicUI = DinamicUI("ShopDinamicUI", shop);
        Ui.Button("ShopBackBtn", scene.ShopDinamicUI, scene.OnShopBackBtnClick, -440, 0);
        scene.buyCoinsTagText = Ui.Label("buyCoinsTagText", scene.ShopDinamicUI, "", 0, 0);
        Ui.Label("Coins", scene.ShopDinamicUI, "", 350, 0).gameObject.AddComponent<CoinsControl>();

        // Each pack object is named after its product id, spaced 330 apart at x -330, 0 and 330.
        string[] packs = { "small_coin_pack", "medium_coin_pack", "big_coin_pack" };
        for (int i = 0; i < packs.Length; i++)
        {
            // IapProductControl adds AddBtn's listener itself.
            IapProductControl pack = Ui.Picture(packs[i], shop, -330 + 330 * i, 600, 300, 250).gameObject.AddComponent<IapProductControl>();
            pack.iapProductId = packs[i];
            pack.CoinPackAmount = Ui.Label("CoinPackAmount", pack.gameObject, "", 0, 40);
            pack.AddBtn = Ui.Button("AddBtn", pack.gameObject, null, 0, -70);
        }

        GameObject panel = Ui.Picture("ShopBuyPanel", shop, 0, 0, 900, 1000).gameObject;
        ShopBuyPanelControl buyPanel = panel.AddComponent<ShopBuyPanelControl>();
        // The background reuses the Image that Picture created, unlike the map's buy panel, which
        // adds one.
        buyPanel.PanelBkg = panel.GetComponent<Image>();
        buyPanel.PanelTitle = Ui.Label("PanelTitle", panel, "", 0, 420);
        buyPanel.PanelBodyText = Ui.Label("PanelBodyText", panel, "", 0, 330);
        buyPanel.ElementImage = Ui.Picture("ElementImage", panel, 0, 100, 300, 300);
        buyPanel.UpgradeTypeImg = Ui.Picture("UpgradeTypeImg", panel, 0, -120, 80, 80);
        buyPanel.UpgradeTypeTxt = Ui.Label("UpgradeTypeTxt", buyPanel.UpgradeTypeImg.gameObject, "", 0, -60);
        buyPanel.CoinImage = Ui.Picture("CoinImage", panel, -120, -260, 60, 60);
        buyPanel.ElementPrice = Ui.Label("ElementPrice", panel, "", 0, -260);
        buyPanel.IapPrice = Ui.Label("IapPrice", panel, "", 0, -310);
        buyPanel.BuyBtnTxt = Ui.Button("BuyBtn", panel, buyPanel.OnBuyBtnClick, 150, -420).GetComponentInChildren<Text>();
        Ui.Button("CloseBtn", panel, buyPanel.OnCloseBtnClick, -150, -420);
        panel.SetActive(false);
        // The buy panel and the whole shop start hidden.
        shop.SetActive(false);
    }

    static void BuildEndMatch(MatchSceneManager scene, GameObject canvas)
    {
        // The end-of-day panel is itself a full-screen Image, so it covers the kitchen when shown.
        GameObject end = Ui.Picture("EndMatchModeGO", canvas, 0, 0, 1080, 1920).gameObject;
        scene.EndMatchModeGO = end;
        EndMatchPanel panel = end.AddComponent<EndMatchPanel>();
        panel.sceneManager = scene;
        panel.DayFinishedText = Ui.Label("DayFinishedText", end, "", 0, 450).gameObject;
        panel.TimesUpText = Ui.Label("TimesUpText", end, "", 0, 350).gameObject;
        panel.TargetAchieved = Ui.Label("TargetAchieved", end, "", 0, 250).gameObject;
        panel.BonusImage = Ui.Picture("BonusImage", end, 0, 150, 120, 120).gameObject;
        // Several children here are named Text, so commands reach them as PARENT/Text.
        Ui.Label("Text", panel.BonusImage);
        // Stretched for the slide and shake animations; both texts start hidden.
        Stretch(panel.DayFinishedText);
        Stretch(panel.TimesUpText);
        panel.DayFinishedText.SetActive(false);
        panel.TimesUpText.SetActive(false);

        panel.Panel = Ui.Picture("Panel", end, 0, -250, 900, 900).gameObject;
        Stretch(panel.Panel);
        panel.EndDayTitle = Ui.Label("EndDayTitle", panel.Panel, "", 0, 380);
        panel.OrderCount = Ui.Label("OrderCount", panel.Panel, "", 0, 250);
        panel.CoinsCount = Ui.Label("CoinsCount", panel.Panel, "", 0, 150);
        panel.BestCoinsDayCount = Ui.Label("BestCoinsDayCount", panel.Panel, "", 0, 50);
        panel.SingleTag = Ui.Picture("SingleTag", panel.Panel, 250, 150, 100, 60).gameObject;
        Ui.Label("Text", panel.SingleTag);
        panel.SingleTag.SetActive(false);
        panel.DoubleTag = Ui.Picture("DoubleTag", panel.Panel, 250, 150, 100, 60).gameObject;
        Ui.Label("Text", panel.DoubleTag);
        panel.DoubleTag.SetActive(false);
        // OkButtonPanel and OkAndAdButtonPanel occupy the same place; the first is left showing
        // and the second starts hidden.
        panel.OkButtonPanel = Ui.Make("OkButtonPanel", panel.Panel, 0, -300, 700, 150);
        Ui.Button("OkBtn", panel.OkButtonPanel, panel.OnOkBtnClick);
        panel.OkAndAdButtonPanel = Ui.Make("OkAndAdButtonPanel", panel.Panel, 0, -300, 700, 150);
        // A second OkBtn, so "OkAndAdButtonPanel/OkBtn" picks this one.
        Ui.Button("OkBtn", panel.OkAndAdButtonPanel, panel.OnOkBtnClick, -200, 0);
        panel.AdBtnText = Ui.Button("AdMovieBtn", panel.OkAndAdButtonPanel, panel.OnAdMovieBtnClick, 200, 0).GetComponentInChildren<Text>();
        panel.AdMovieText = Ui.Label("AdMovieText", panel.OkAndAdButtonPanel, "", 200, 60);
        panel.OkAndAdButtonPanel.SetActive(false);
        end.SetActive(false);
    }

    static void BuildStartAnime(MatchSceneManager scene, GameObject canvas)
    {
        // Full-screen and added last, so when shown it covers every other panel; it starts hidden.
        GameObject panel = Ui.Picture("StartMatchAnimePanel", canvas, 0, 0, 1080, 1920).gameObject;
        scene.StartMatchAnimePanel = panel;
        StartMatchAnimeControl anime = panel.AddComponent<StartMatchAnimeControl>();
        anime.sceneManager = scene;
        anime.AnimeDayTxt = Ui.Label("AnimeDayTxt", panel, "", 0, 150).gameObject;
        anime.GetReadyTxt = Ui.Label("GetReadyTxt", panel, "", 0, 0).gameObject;
        anime.BonusTargetTxt = Ui.Label("BonusTargetTxt", panel, "", 0, -150).gameObject;
        // The day and ready texts are stretched like the end-of-day texts; BonusTargetTxt is not.
        Stretch(anime.AnimeDayTxt);
        Stretch(anime.GetReadyTxt);
        panel.SetActive(false);
    }
}
