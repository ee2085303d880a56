using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A day in a store, run through the example's host and commands: the back key, the idle screen,
/// playing orders, trash mode, the end of the day and the score it sends.
/// </summary>
public class PlayTests
{
    static string Text(string name)
    {
        return Commands.Find(name).GetComponent<Text>().text;
    }

    static int Coins
    {
        get { return Play.Game.coinManager.getCountOfCoins(); }
    }

    static OneburgerTranslationManager Words
    {
        get { return Play.Game.translationManager; }
    }

    static void Do(params string[] commands)
    {
        Kitchen.Do(commands);
    }

    /// <summary>Boots a new game that owns the store, with its day and days played today, and opens it.</summary>
    static void Open(int store, int day = 1, int today = 0, int adFree = 0)
    {
        string folder = Play.Start();
        Play.Game.storeManager.SetStoreAsAvailable(OneburgerStoreType.GetStoreByCode(store));
        PlayerPrefs.SetInt(OneburgerPrefsManager.STORE_CURRENT_DAY + store, day);
        PlayerPrefs.SetInt(OneburgerPrefsManager.TODAY_DAYS_COUNT, today);
        PlayerPrefs.SetInt(OneburgerPrefsManager.DAYS_WITHOUT_BANNER, adFree);
        // Booted again on these prefs, so the map shows the store owned.
        Play.Start(folder);
        Do("click Store" + store + "/PlayBtn");
    }

    [Fact]
    public void BackClosesADialogLeavesShopPlayAndDayPanelThenTheStore()
    {
        Open(1);
        Do("click Shop", "back");
        Assert.True(Play.Shown("IdleModeGO"));
        Assert.False(Play.Shown("ShopModeGO"));

        // During play it drops the day as the playing back button does.
        Do("wait 1");
        Kitchen.StartDay();
        Do("tap MEAT_SPOT", "back");
        Assert.True(Play.Shown("IdleModeGO"));
        Assert.False(Play.Shown("PlayingModeGO"));
        Assert.Null(Play.Game.currentMatch);
        Assert.Null(Kitchen.Spot("HOT_PLATE_0").currentIngredient);
        Assert.True(Play.Playing("musicMenu"));

        Do("wait 1", "click Play", "wait 98");
        Assert.True(Play.Shown("EndMatchModeGO/Panel"));
        Do("back");
        Assert.True(Play.Shown("IdleModeGO"));
        Assert.False(Play.Shown("EndMatchModeGO"));
        Assert.Null(Play.Game.currentMatch);

        // Day 2 opens the shop hint: back closes it and stays in the store.
        Do("wait 1");
        Assert.True(Play.Shown("Dialog"));
        Do("back");
        Assert.False(Play.Shown("Dialog"));
        Assert.True(Play.Shown("IdleModeGO"));

        Do("wait 1", "back");
        Assert.True(Play.Shown("Store1/PlayBtn"));
    }

    [Fact]
    public void OpeningAStoreShowsItsIdleScreenWithTheBannerFromStore2()
    {
        Play.Start();
        Play.Game.coinManager.setNewCountOfCoins(250);
        Do("click Store1/PlayBtn");
        Assert.True(Play.Shown("Play") && Play.Shown("Shop") && Play.Shown("Home"));
        Assert.False(Play.Shown("PlayingModeGO") || Play.Shown("ShopModeGO") || Play.Shown("QuestBtn"));
        Assert.Equal("Day 1", Text("IdleDinamicUI/DayCount"));
        Assert.Equal("250", Text("IdleDinamicUI/Coins"));
        Assert.False(Play.Game.adsManager.IsBannerVisible());

        Play.Game.storeManager.SetStoreAsAvailable(OneburgerStoreType.MEDIUM_STORE);
        Do("click Home", "click Store2/PlayBtn", "wait 1");
        Assert.True(Play.Shown("Play"));
        Assert.True(Play.Game.adsManager.IsBannerVisible());
        float banner = Commands.Find("TopBannerBkg").GetComponent<RectTransform>().sizeDelta.y;
        Assert.True(banner > 0);
        // The idle bar moves down under the banner.
        Assert.Equal(-(banner + 80), Commands.Find("IdleDinamicUI").GetComponent<RectTransform>().anchoredPosition.y, 1);
    }

    [Theory]
    [InlineData(1, 3, 2, 0, false, true)]  // store 1's last day without banner; quest from day 2 with two days today
    [InlineData(1, 4, 1, 0, true, false)]  // the banner from day 4; one day today: no quest yet
    [InlineData(2, 1, 2, 1, false, false)] // an ad-free day hides it in store 2; the quest waits for store 1's day 2
    public void BannerAndQuestButtonFollowTheDays(int store, int day, int today, int adFree, bool banner, bool quest)
    {
        Open(store, day, today, adFree);
        Do("wait 1");
        Assert.Equal(banner, Play.Game.adsManager.IsBannerVisible());
        Assert.Equal(quest, Play.Shown("QuestBtn"));
    }

    [Fact]
    public void PlayingADayPaysCompleteOrdersShakesWrongTraysAndEndsOnTheClock()
    {
        Open(1);
        Do("click Play");
        Assert.True(Play.Shown("StartMatchAnimePanel"));
        Do("wait 4");
        Assert.True(Play.Shown("PlayingModeGO"));
        OneburgerMatchOrder order = Kitchen.Order;
        // The card shows each burger layer beside the arrow, and the price.
        Assert.Equal(order.BurgerDeliverableList.Count + 1, Commands.Find("OrderArea").transform.childCount);
        Assert.Equal("+" + order.GetOrderValue(), Text("OrderPrice"));

        // Every burger starts with bread: lettuce first is wrong.
        Do("tap LETTUCE_PLATE");
        Assert.True(Commands.Find("Tray").GetComponent<ShakeAnimationControl>().IsAnimatingShake());
        Do("wait 1.5");
        Assert.Empty(Kitchen.Spot("TrayBurguerPlate").currentIngredientList);
        Assert.Empty(Play.Game.currentMatch.DeliveredOrderList);

        int first = Kitchen.Serve();
        Assert.Equal("" + first, Text("DayIncomeCount"));
        int second = Kitchen.Serve(fastTap: true);
        Assert.Equal("" + (first + second), Text("DayIncomeCount"));

        Do("wait 90");
        Assert.True(Play.Shown("EndMatchModeGO"));
    }

    [Fact]
    public void FriesCombineInTheBoxOnTheTrayAndOnlyThenCompleteTheOrder()
    {
        Play.Start();
        Kitchen.Own("FRYER_MACHINE", "SOFTDRINK_MACHINE");
        Do("click Store1/PlayBtn");
        Kitchen.StartDay(o => o.SideDeliverable != null && o.DrinkDeliverable != null);
        OneburgerMatchOrder order = Kitchen.Order;
        Assert.Equal(OneburgerIngredientType.READY_FRIES, order.SideDeliverable);
        Kitchen.Drink(order);
        Do("tap FRY_BOX_PILE");
        Kitchen.Burger(order);
        // An empty box is not the fries yet.
        Do("wait 1");
        Assert.Empty(Play.Game.currentMatch.DeliveredOrderList);

        Do("tap RAW_FRIES_BAG", "wait 8.2", "tap FRYER", "wait 2.5");
        Assert.Equal("" + order.GetOrderValue(), Text("DayIncomeCount"));
    }

    [Fact]
    public void TrashModeThrowsOneIngredientAwayAndExplainsItselfOnce()
    {
        Open(1);
        Kitchen.StartDay();
        Do("tap MEAT_SPOT", "toggle TrashModeToggle", "wait 1");
        Assert.True(Play.Game.currentMatch.IsTrashModeOn);
        Assert.True(Play.Shown("Dialog"));
        // The day's clock waits while a message is open.
        float clock = Play.Game.currentMatch.CurrentMatchTimeSec;
        Do("wait 2");
        Assert.Equal(clock, Play.Game.currentMatch.CurrentMatchTimeSec);

        // A source station is never emptied, and nothing moves while trash mode is on.
        Do("click oneBtn", "tap BREAD_SPOT");
        Assert.Empty(Kitchen.Spot("TrayBurguerPlate").currentIngredientList);
        Assert.True(Play.Game.currentMatch.IsTrashModeOn);

        Do("tap HOT_PLATE_0");
        Assert.Null(Kitchen.Spot("HOT_PLATE_0").currentIngredient);
        Assert.False(Play.Game.currentMatch.IsTrashModeOn);
        Assert.False(Commands.Find("TrashModeToggle").GetComponent<Toggle>().isOn);

        Do("toggle TrashModeToggle", "wait 1");
        Assert.False(Play.Shown("Dialog"));
    }

    [Fact]
    public void AWrongDrinkBlockingTheMachineSuggestsTrashModeOnce()
    {
        Play.Start();
        Kitchen.Own("SOFTDRINK_MACHINE");
        Do("click Store1/PlayBtn");
        Kitchen.StartDay(o => o.DrinkDeliverable == OneburgerIngredientType.FULL_COKE_CUP);
        Do("tap CUP_PILE", "click Orange", "wait 5.2");
        Assert.Equal(Words.GetFirstTimeNeedTrashModeMsgTitle(), Text("dialogTitle"));
        Do("click oneBtn", "toggle TrashModeToggle", "tap SOFTDRINK_MACHINE");
        Assert.Null(Kitchen.Spot("SOFTDRINK_MACHINE").currentIngredient);

        Do("tap CUP_PILE", "click Orange", "wait 5.2");
        Assert.False(Play.Shown("Dialog"));
    }

    [Fact]
    public void EndOfDayShowsOrdersAndCoinsCreditsThemAndOkGoesToTheNextDay()
    {
        Open(1);
        Kitchen.StartDay();
        int price = Kitchen.Serve();
        Do("wait 95");
        Assert.True(Play.Shown("EndMatchModeGO/Panel"));
        Assert.Equal(Words.GetEndDayText() + 1, Text("EndDayTitle"));
        Assert.Equal("1", Text("OrderCount"));
        Assert.Equal("" + price, Text("CoinsCount"));
        Assert.Equal(Words.GetNewBestText(), Text("BestCoinsDayCount"));
        Assert.Equal(price, Coins);
        // The video is offered every third day only.
        Assert.False(Play.Shown("OkAndAdButtonPanel"));

        Do("click OkBtn");
        Assert.True(Play.Shown("IdleModeGO"));
        Assert.Equal("Day 2", Text("IdleDinamicUI/DayCount"));
        Assert.Equal(price, Coins);
    }

    [Fact]
    public void RewardedVideoDoublesTheDaysCoinsAndAnEqualDayIsNoNewBest()
    {
        Open(1);
        PlayerPrefs.SetInt(OneburgerPrefsManager.DAYS_AFTER_REWARDED_VIDEO, 2);
        Kitchen.StartDay();
        int price = Kitchen.Serve();
        PlayerPrefs.SetInt(OneburgerPrefsManager.BEST_DAY_EARNS, price);
        Do("wait 95");
        Assert.Equal(Words.GetBestText() + price, Text("BestCoinsDayCount"));
        Assert.True(Play.Shown("OkAndAdButtonPanel"));

        Do("click AdMovieBtn", "wait 0.1");
        Assert.Equal(2 * price, Coins);
        Assert.Equal("x2", Text("SingleTag/Text"));
        Assert.False(Play.Shown("OkAndAdButtonPanel"));
        Assert.Equal(1, Play.Game.prefsManager.GetDaysWithoutBanner());
        Do("click OkBtn", "wait 1");
        Assert.Equal(2 * price, Coins);
    }

    [Fact]
    public void EndOfDaySendsTheScoreToTheServer()
    {
        SaveServer.Start(OneburgerConfigKeys.SAVE_SERVER_URL, Directory.CreateTempSubdirectory("server").FullName);
        try
        {
            Open(1);
            Kitchen.StartDay();
            int price = Kitchen.Serve();
            Do("wait 95");
            // The day sent is the store's new day, counted up before the score goes.
            Assert.Contains("SEND_MATCH_SCORE store=1 day=2 score=" + price, SaveServer.Log);
        }
        finally
        {
            SaveServer.Stop();
        }
    }
}
