/*
 * Drives the store screens by object name through Play.Do commands such as click and wait, then
 * reads the results from UI objects, the managers and the prefs. Small helpers read coins, a named
 * object's text and translated toasts. Days pushes store 1's day and today's match count forward
 * before an idle visit. The tests cover coin and billing purchases, exact-price buys, the quest
 * button and its reward cycle, delivery-quest counting, the order of one-time idle prompts, and
 * the rating prompt beside interstitial spacing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A store's shop, quests and idle prompts, run through the example's host and commands.
/// </summary>
public class ShopTests
{
    static readonly OneburgerStoreType Store1 = OneburgerStoreType.LITTLE_STORE;

    /// <summary>
    /// Each helper reads Play.Game at call time, so it follows the game made by the latest
    /// Play.Start.
    /// </summary>
    static OneburgerPrefsManager Prefs
    {
        get { return Play.Game.prefsManager; }
    }

    static OneburgerTranslationManager Words
    {
        get { return Play.Game.translationManager; }
    }

    static int Coins
    {
        get { return Play.Game.coinManager.getCountOfCoins(); }
    }

    /// <summary>
    /// Finds the named object through Commands and returns its UI text, so that object must carry a
    /// Text component.
    /// </summary>
    static string Text(string name)
    {
        return Commands.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Returns the translated text for the toast type, which is compared with what the toast shows.
    /// </summary>
    static string Toast(OneburgerToastMessageType type)
    {
        return Words.GetToastMessage(type);
    }

    /// <summary>Opens the shop and leaves it: back in idle, the prompts get their next chance.</summary>
    static void VisitIdle()
    {
        Play.Do("click Shop", "click ShopBackBtn", "wait 1");
    }

    /// <summary>Days on store 1 and days played today, as finished days would leave them.</summary>
    static void Days(int store1Day, int today)
    {
        // Raises the store day one finished day at a time until it reaches store1Day; a store
        // already at or past that day is left alone.
        while (Prefs.GetStoreCurrentDay(Store1) < store1Day)
        {
            Prefs.IncrementStoreCurrentDay(Store1);
        }
        // Each pass records a match at the current time, so today's count grows by the value of
        // today on every call. For example, calling Days(3, 1) twice gives day 3 with two matches
        // today.
        for (int i = 0; i < today; i++)
        {
            Prefs.setLastMatchDate(DateTime.Now);
        }
    }

    [Fact]
    public void ShopSellsStationsAndUpgradesForCoinsAndCoinPacksAndInstantUpgradesThroughBilling()
    {
        Play.Start();
        OneburgerUpgradeManager upgrades = Play.Game.upgradeManager;
        // The game starts with too few coins for the 180-coin tomato station, so the first buy
        // fails with the no-coins toast.
        Play.Do("click Store1/PlayBtn", "wait 1", "click Shop", "wait 1", "click TOMATO_PLATE/AddBtn");
        Assert.True(Play.Shown("ShopBuyPanel"));
        Assert.Equal("180", Text("ElementPrice"));

        Play.Do("click BuyBtn");
        Assert.Equal(Toast(OneburgerToastMessageType.TOAST_DONT_HAVE_COINS), Text("toastText"));
        Assert.False(Play.Game.acquisitionManager.IsAvailableElement(Store1, OneBurgerAcquisitionElements.TOMATO));

        // With 1000 coins the buy goes through: 1000 - 180 = 820, the panel closes and the station
        // gets its Up button.
        Play.Game.coinManager.setNewCountOfCoins(1000);
        Play.Do("click BuyBtn", "wait 1");
        Assert.True(Play.Game.acquisitionManager.IsAvailableElement(Store1, OneBurgerAcquisitionElements.TOMATO));
        Assert.Equal(820, Coins);
        Assert.False(Play.Shown("ShopBuyPanel"));
        Assert.True(Play.Shown("TOMATO_PLATE/UpBtn"));

        // Up offers the hot plate's next level for coins, then its instant level through billing.
        Play.Do("click HOT_PLATE_0/UpBtn");
        // The hot plate's next level costs 600, which leaves 820 - 600 = 220.
        Assert.Equal("600", Text("ElementPrice"));
        Play.Do("click BuyBtn", "wait 1");
        Assert.True(upgrades.IsAvailableUpgrade(Store1, OneBurgerUpdateElement.HOT_PLATE_0_V2));
        Assert.Equal(220, Coins);

        // The next Up offers the instant level. Unpaid, it fails with the generic error toast and
        // grants nothing.
        Play.Do("click HOT_PLATE_0/UpBtn", "click BuyBtn");
        Assert.Equal(Toast(OneburgerToastMessageType.TOAST_GENERIC_ERROR), Text("toastText"));
        Assert.False(upgrades.IsAvailableUpgrade(Store1, OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1));
        UnityPurchasing.PayNextPurchaseForTest();
        // Paid, the instant level is granted and the plate's Up button hides. Coins stay at 220
        // because billing paid, not coins.
        Play.Do("click HOT_PLATE_0/UpBtn", "click BuyBtn", "wait 1");
        Assert.True(upgrades.IsAvailableUpgrade(Store1, OneBurgerUpdateElement.HOT_PLATE_0_INSTANT_STORE_1));
        Assert.False(Play.Shown("HOT_PLATE_0/UpBtn"));
        Assert.Equal(220, Coins);

        // The last toast is gone before the coin pack's own.
        Play.Do("wait 4", "click small_coin_pack/AddBtn", "click BuyBtn");
        Assert.True(Play.Shown("Toast"));
        Assert.Equal(Toast(OneburgerToastMessageType.TOAST_GENERIC_ERROR), Text("toastText"));
        Assert.Equal(220, Coins);
        // The paid pack adds 500, so 220 + 500 = 720, and the shop's coin label shows the same.
        UnityPurchasing.PayNextPurchaseForTest();
        Play.Do("click small_coin_pack/AddBtn", "click BuyBtn");
        Assert.Equal(720, Coins);
        // Two paid purchases so far, the instant level and this pack, each add the banner-free
        // days constant.
        Assert.Equal("720", Text("ShopDinamicUI/Coins"));
        // Each paid purchase buys days without the banner.
        Assert.Equal(2 * OneburgerConfigConstants.DAY_WITHOUT_BANNER_AFTER_BUY_IAP, Prefs.GetDaysWithoutBanner());

        // Back in idle the bought station stays and the unbought ones hide again.
        Play.Do("click ShopBackBtn", "wait 1");
        Assert.True(Play.Shown("TOMATO_PLATE"));
        Assert.False(Play.Shown("BACON_PLATE") || Play.Shown("TOMATO_PLATE/UpBtn"));
    }

    [Fact]
    public void PricesScaleWithTheStoreAndExactlyThePriceInCoinsIsEnough()
    {
        Play.Start();
        OneburgerStoreType store2 = OneburgerStoreType.MEDIUM_STORE;
        // Store 2 is made available and the availability check is marked pending. The following
        // wait lets Store2's play button show before it is clicked.
        Play.Game.storeManager.SetStoreAsAvailable(store2);
        Play.Game.SetStoreAvailabilityCheckAsPending();
        Play.Do("wait 1", "click Store2/PlayBtn", "wait 1", "click Shop", "wait 1", "click SAUSAGE_SPOT/AddBtn");
        // In store 2 the sausage spot costs 1200.
        Assert.Equal("1200", Text("ElementPrice"));

        // 1199 coins, one short, fail; exactly 1200 succeeds and leaves 0.
        Play.Game.coinManager.setNewCountOfCoins(1199);
        Play.Do("click BuyBtn");
        Assert.Equal(Toast(OneburgerToastMessageType.TOAST_DONT_HAVE_COINS), Text("toastText"));
        Play.Game.coinManager.setNewCountOfCoins(1200);
        Play.Do("click BuyBtn", "wait 1");
        Assert.True(Play.Game.acquisitionManager.IsAvailableElement(store2, OneBurgerAcquisitionElements.SAUSAGE));
        Assert.Equal(0, Coins);

        // Lettuce's next level in store 2 costs 400, and exactly 400 coins are enough, leaving 0.
        Play.Do("click LETTUCE_PLATE/UpBtn");
        Assert.Equal("400", Text("ElementPrice"));
        Play.Game.coinManager.setNewCountOfCoins(400);
        Play.Do("click BuyBtn", "wait 1");
        Assert.True(Play.Game.upgradeManager.IsAvailableUpgrade(store2, OneBurgerUpdateElement.LETTUCE_V2));
        Assert.Equal(0, Coins);
    }

    [Fact]
    public void QuestButtonFromTheSecondDayTodayOpensTheQuestAndItsRewardOpensTheNext()
    {
        Play.Start();
        // Day 3 of store 1: past the shop hint's day, before the bonus target's.
        Days(3, 1);
        // The first-quest message is marked as shown, so its prompt does not come up in this test.
        Prefs.SetFirstQuestMessageAsShowed();
        Play.Do("click Store1/PlayBtn", "wait 1");
        // With only one match today the quest button stays hidden.
        Assert.False(Play.Shown("QuestBtn"));

        // A second call leaves the day at 3 and adds a second match today, so the next idle visit
        // shows the button.
        Days(3, 1);
        VisitIdle();
        OneburgerQuestManager quests = Play.Game.questManager;
        // The first quest is made here, flagged as news to read.
        Assert.True(Play.Shown("QuestBtn") && quests.IsQuestUpdatePending());
        // Swapped in with a 100-coin reward and a target of 1, so buying the tomato station once
        // completes it.
        OneburgerQuest tomato = new OneburgerQuest(OneburgerQuestType.BUY_ACQUISITION, Store1, OneBurgerAcquisitionElements.TOMATO, null, 100, 1);
        quests.currentQuest = tomato;

        // Reading the open quest uses the not-completed title and clears the pending flag.
        Play.Do("click QuestBtn");
        Assert.Equal(Words.GetQuestMsgTitle(false), Text("dialogTitle"));
        Assert.Equal(Words.GetQuestMsgText(quests.currentQuest, false), Text("dialogText"));
        Assert.False(quests.IsQuestUpdatePending());
        Play.Do("click oneBtn");
        Assert.False(Play.Shown("Dialog"));

        // Buying the named station completes the quest; idle flags it.
        Play.Game.coinManager.setNewCountOfCoins(180);
        // 180 coins buy the tomato station exactly, leaving 0.
        Play.Do("click Shop", "wait 1", "click TOMATO_PLATE/AddBtn", "click BuyBtn", "click ShopBackBtn", "wait 1");
        Assert.True(Play.Shown("QuestPendingFlag"));
        Play.Do("click QuestBtn");
        Assert.Equal(Words.GetQuestMsgTitle(true), Text("dialogTitle"));

        // Accepting the reward adds 100 coins (0 + 100) and replaces the quest with a new,
        // unfinished one. The new quest is shown at once and its string is stored in PlayerPrefs
        // under the current-quest key.
        Play.Do("click oneBtn");
        Assert.Equal(100, Coins);
        Assert.NotSame(tomato, quests.currentQuest);
        Assert.False(quests.IsCurrentQuestCompleted());
        Assert.True(Play.Shown("Dialog"));
        Assert.Equal(Words.GetQuestMsgTitle(false), Text("dialogTitle"));
        Assert.Equal(quests.currentQuest.GetQuestString(), PlayerPrefs.GetString(OneburgerQuestManager.CURRENT_QUEST));
    }

    [Fact]
    public void DeliveryQuestsCountOnlyTheOrdersTheyNameUpToTheirTarget()
    {
        Play.Start();
        OneburgerQuestManager quests = Play.Game.questManager;
        // Three orders: one with neither side nor drink, one with fries, and one with fries and a
        // full cup. Two of them carry a side and one carries a drink.
        List<OneburgerIngredientType> burger = new List<OneburgerIngredientType> { OneburgerIngredientType.BREAD };
        List<OneburgerMatchOrder> day = new List<OneburgerMatchOrder>
        {
            new OneburgerMatchOrder(burger, null, null),
            new OneburgerMatchOrder(burger, OneburgerIngredientType.READY_FRIES, null),
            new OneburgerMatchOrder(burger, OneburgerIngredientType.READY_FRIES, OneburgerIngredientType.FULL_COKE_CUP),
        };
        // Target 3: the first day counts 2, and the second day would add 2 more but the count
        // stops at 3.
        quests.currentQuest = new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER_SIDE, Store1, null, null, 100, 3);
        quests.UpdatePlayModeQuestIfNeeded(day);
        Assert.Equal(2, quests.currentQuest.currentCount);
        quests.UpdatePlayModeQuestIfNeeded(day);
        Assert.Equal(3, quests.currentQuest.currentCount);
        Assert.True(quests.IsCurrentQuestCompleted());

        // One drink order a day gives 1 of 2, so the quest is not yet complete.
        quests.currentQuest = new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER_DRINK, Store1, null, null, 100, 2);
        quests.UpdatePlayModeQuestIfNeeded(day);
        Assert.False(quests.IsCurrentQuestCompleted());
        // A buy quest is not moved by deliveries.
        quests.currentQuest = new OneburgerQuest(OneburgerQuestType.BUY_STORE, OneburgerStoreType.MEDIUM_STORE, null, null, 200, 1);
        quests.UpdatePlayModeQuestIfNeeded(day);
        Assert.False(quests.IsCurrentQuestCompleted());
    }

    [Fact]
    public void OneTimePromptsComeOnePerIdleVisitInTheirOrderAndDays()
    {
        Play.Start();
        // Day 2 with two matches today.
        Days(2, 2);
        Play.Do("click Store1/PlayBtn", "wait 1");
        // The shop hint beats the first quest message and gives the cheapest station's price.
        Assert.Equal(Words.GetShopMessageTitle(), Text("dialogTitle"));
        Assert.Contains("180", Text("dialogText"));
        // Accepting the shop hint grants its price in coins: 0 + 180 = 180.
        Play.Do("click oneBtn");
        Assert.Equal(180, Coins);

        // Each idle visit shows at most one prompt. The first-quest message comes next, and after
        // it nothing is left to show on this day.
        VisitIdle();
        Assert.Equal(Words.GetFirstQuestMessage(true), Text("dialogTitle"));
        Play.Do("click oneBtn");
        VisitIdle();
        Assert.False(Play.Shown("Dialog"));

        // Day 4 brings the bonus target message and day 5 the transform tip, each shown once.
        Days(4, 0);
        VisitIdle();
        Assert.Equal(Words.GetBonusTargetMessage(true), Text("dialogTitle"));
        Play.Do("click oneBtn");
        VisitIdle();
        Assert.False(Play.Shown("Dialog"));

        Days(5, 0);
        VisitIdle();
        Assert.Equal(Words.GetTransformTipMessage(true), Text("dialogTitle"));
        Play.Do("click oneBtn");
        VisitIdle();
        Assert.False(Play.Shown("Dialog"));
        // None of the later prompts adds coins, so the count stays at 180.
        Assert.Equal(180, Coins);
    }

    [Fact]
    public void RatingRefusedAsksLaterAcceptedOpensTheStorePageAndInterstitialsKeepTheirGap()
    {
        Play.Start();
        // The other one-time prompts are marked done so that the rating prompt is the first to
        // show.
        Prefs.SetStoreScreenAsOpened();
        Prefs.SetFirstQuestMessageAsShowed();
        Prefs.SetToNotShowBonusTargetMessage();
        Prefs.SetToNotShowTransformTipMessage();
        Days(4, 1);
        // Finishing the needed number of matches, on day 4 with one match today, makes idle ask
        // for a rating.
        for (int i = 0; i < OneburgerConfigConstants.RATING_NUMBER_OF_MATCHES_NEEDED; i++)
        {
            Prefs.incrementNumberOfMatchesFinished();
        }
        Play.Do("click Store1/PlayBtn", "wait 1");
        Assert.Equal(Words.getRateGameTitle(), Text("dialogTitle"));
        // Refusing raises the remind-later count to 1 and closes the dialog.
        Play.Do("click negativeBtn");
        Assert.Equal(1, Prefs.getRemindMeLaterCount());
        Assert.False(Play.Shown("Dialog"));

        // Refused, it waits for more days; meanwhile idle shows an interstitial, not within the
        // gap between two of them, nor on days without the banner.
        Func<int> interstitials = () => Firebase.Analytics.FirebaseAnalytics.Logged.Count(e => e.StartsWith("SHOW_INTERSTITIAL"));
        // One banner-free day blocks the interstitial even after the full gap has passed.
        Prefs.AddDaysWithoutBanner(1);
        Play.Do("wait " + Play.Game.remoteConfigManager.GetSecondsBetweenInterstitial());
        VisitIdle();
        Assert.Equal(0, interstitials());
        // Finishing a day uses up the banner-free day, so the next visit shows one interstitial
        // and no rating prompt. An immediate further visit falls within the gap and shows none.
        Prefs.IncrementStoreCurrentDay(Store1);
        VisitIdle();
        Assert.False(Play.Shown("Dialog"));
        Assert.Equal(1, interstitials());
        VisitIdle();
        Assert.Equal(1, interstitials());

        // Asked more than the remind-later hours ago and enough days later, it asks again; yes opens
        // the store page, once.
        PlayerPrefs.SetString(OneburgerPrefsManager.RATE_THE_GAME_ASKED_TICKS, DateTime.Now.AddDays(-3).Ticks.ToString());
        // With the last ask set three days back and the match count raised again, the next visit
        // asks again.
        for (int i = 0; i < OneburgerConfigConstants.RATING_NUMBER_OF_MATCHES_NEEDED; i++)
        {
            Prefs.incrementNumberOfMatchesFinished();
        }
        VisitIdle();
        // Console output is captured to read the open-URL line, and it is restored in finally so a
        // failing click does not leave it redirected.
        TextWriter stdout = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Play.Do("click positiveBtn");
        }
        finally
        {
            Console.SetOut(stdout);
        }
        Assert.Contains("OpenURL: market://details?id=" + Host.PackageId, printed.ToString());
        // Accepting marks the rating as finished, so later idle visits show no dialog.
        Assert.True(Prefs.isRatingFinished());
        VisitIdle();
        Assert.False(Play.Shown("Dialog"));
    }
}
