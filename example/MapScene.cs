/*
 * Builds the store-selection screen in code: a canvas whose SelectStoreSceneMaganer receives every
 * button, panel and label it drives, with each button's listener wired to one of its methods.
 * Three store slots are stacked down the middle, and the buy panel is built inactive on top of
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects of "SelectStoreScene": the store slots, the buy panel and the menu buttons.
/// </summary>
public static class MapScene
{
    public static void Build()
    {
        GameObject canvas = Ui.Canvas("SelectStoreScene");
        SelectStoreSceneMaganer scene = canvas.AddComponent<SelectStoreSceneMaganer>();

        // Each On/Off pair shares one position, and both buttons are active when built.
        scene.SoundBtnOn = Ui.Button("SoundBtnOn", canvas, scene.OnEnabledSoundBtnPress, -400, 850);
        scene.SoundBtnOff = Ui.Button("SoundBtnOff", canvas, scene.OnDisabledSoundBtnPress, -400, 850);
        scene.MusicBtnOn = Ui.Button("MusicBtnOn", canvas, scene.OnEnabledMusicBtnPress, -250, 850);
        scene.MusicBtnOff = Ui.Button("MusicBtnOff", canvas, scene.OnDisabledMusicBtnPress, -250, 850);
        scene.GooglePlayGamesBtn = Ui.Button("GooglePlayGamesBtn", canvas, scene.OnClickOnGooglePlayGames, 250, 850);
        scene.AchievementsBtn = Ui.Button("AchievementsBtn", canvas, scene.OnClickShowAchievements, 400, 850);
        scene.LogoutPanel = Ui.Make("LogoutPanel", canvas, 400, 750, 200, 80);
        Ui.Button("LogoutBtn", scene.LogoutPanel, scene.OnClickLogoutBtn);
        scene.CleanPrefsBtn = Ui.Button("CleanPrefsBtn", canvas, scene.OnCleanPrefsClick, -400, -850).gameObject;
        Ui.Button("CheatBtn", canvas, scene.HandleClickedCheatGiveMoney, 400, -850);
        Ui.Label("Coins", canvas, "", 0, 850).gameObject.AddComponent<CoinsControl>();

        for (int id = 1; id <= 3; id++)
        {
            // Slots are 300 tall and 350 apart: Store1 at y 500, Store2 at 150, Store3 at -200.
            StoreControl slot = Ui.Picture("Store" + id, canvas, 0, 500 - 350 * (id - 1), 600, 300).gameObject.AddComponent<StoreControl>();
            slot.StoreId = id;
            // StoreControl adds the listeners itself.
            slot.PlayBtn = Ui.Button("PlayBtn", slot.gameObject, null, 150, 0);
            // PlayBtn and AddBtn share one position inside the slot, so each is reached as
            // StoreN/PlayBtn or StoreN/AddBtn.
            slot.AddBtn = Ui.Button("AddBtn", slot.gameObject, null, 150, 0);
        }

        GameObject panel = Ui.Make("StoreBuyPanel", canvas, 0, 0, 900, 1000);
        StoreBuyPanelControl buyPanel = panel.AddComponent<StoreBuyPanelControl>();
        // Make gives no Image, so the background is added here with a blank sprite.
        buyPanel.PanelBkg = panel.AddComponent<Image>();
        buyPanel.PanelBkg.sprite = Ui.Blank("PanelBkg");
        buyPanel.PanelBodyText = Ui.Label("PanelBodyText", panel, "", 0, 300);
        buyPanel.StoreImage = Ui.Picture("StoreImage", panel, 0, 0, 300, 300);
        buyPanel.StorePrice = Ui.Label("StorePrice", panel, "", 0, -250);
        Button buy = Ui.Button("BuyBtn", panel, buyPanel.OnBuyBtnClick, 150, -400);
        buyPanel.BuyBtnTxt = buy.GetComponentInChildren<Text>();
        Ui.Button("CloseBtn", panel, buyPanel.OnCloseBtnClick, -150, -400);
        scene.StoreBuyPanel = buyPanel;
        // Built last, so it is drawn over the slots; it starts hidden.
        panel.SetActive(false);
    }
}
