/*
 * Checks the saved counters and tables the managers keep, each test starting a fresh game with
 * Play.Start and reading its managers from Play.Game. Day, date, achievement and bonus-target
 * counters are driven through the prefs manager and read back. A quest is kept across runs by
 * restarting in the same folder, then counted by daily orders. Purchases go through the purchase
 * manager and are paid only after UnityPurchasing is told to pay the next one, and the upgrade
 * test walks a store's chain with its dependences and peers.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The rules that the added managers and tables keep and that the jobs rest on.
/// </summary>
public class RulesTests
{
    [Fact]
    public void DayCountersMoveWithEachFinishedDay()
    {
        Play.Start();
        OneburgerPrefsManager prefs = Play.Game.prefsManager;
        // A fresh start puts store 1 on day 1.
        Assert.Equal(1, prefs.GetStoreCurrentDay(OneburgerStoreType.LITTLE_STORE));
        prefs.AddDaysWithoutBanner(1);
        // Two finished days across two stores bring total days played and the rewarded-video
        // counter each to 2. The one banner-free day is used up, leaving 0 rather than going below
        // it.
        prefs.IncrementStoreCurrentDay(OneburgerStoreType.LITTLE_STORE);
        prefs.IncrementStoreCurrentDay(OneburgerStoreType.MEDIUM_STORE);
        Assert.Equal(2, prefs.GetStoreCurrentDay(OneburgerStoreType.LITTLE_STORE));
        Assert.Equal(2, prefs.GetTotalDaysPlayed());
        Assert.Equal(0, prefs.GetDaysWithoutBanner());
        Assert.Equal(2, prefs.getDaysAfterRewardedVideoCount());
    }

    [Fact]
    public void MatchDatesCountTodayAndConsecutiveDays()
    {
        Play.Start();
        OneburgerPrefsManager prefs = Play.Game.prefsManager;
        // The last game date is kept as eight digits, year then month then day, as the later
        // assertion against the next day's string shows.
        Assert.Equal(8, prefs.getLastGameDateString().Length);
        prefs.setLastMatchDate(new DateTime(2026, 3, 9, 10, 0, 0));
        prefs.setLastMatchDate(new DateTime(2026, 3, 9, 22, 0, 0));
        // Two matches on the same calendar day count 2 for today, whatever their hours.
        Assert.Equal(2, prefs.getTodayDaysCount());
        // A match on the next day resets today's count to 1 and raises the consecutive-days count
        // to 2; a gap of ten days then drops it back to 1.
        prefs.setLastMatchDate(new DateTime(2026, 3, 10));
        Assert.Equal("20260310", prefs.getLastGameDateString());
        Assert.Equal(1, prefs.getTodayDaysCount());
        Assert.Equal(2, prefs.getConsecutiveDatePlay());
        prefs.setLastMatchDate(new DateTime(2026, 3, 20));
        Assert.Equal(1, prefs.getConsecutiveDatePlay());
    }

    [Fact]
    public void AchievementValueCountsOnlyWhenImprovedAndBonusTargetGrows()
    {
        Play.Start();
        OneburgerPrefsManager prefs = Play.Game.prefsManager;
        // Only a strictly higher value counts: 3 is new, a repeated 3 and a lower 2 are refused,
        // and 4 is accepted.
        Assert.True(prefs.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKER, 3, false));
        Assert.False(prefs.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKER, 3, false));
        Assert.False(prefs.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKER, 2, false));
        Assert.True(prefs.setAchievementUpdatedIfImproved(OneburgerAchievementType.WORKER, 4, false));

        int first = prefs.GetBonusTargetValue(OneburgerStoreType.LITTLE_STORE);
        Assert.Equal(OneburgerConfigConstants.INITIAL_BONUS_TARGET_VALUE, first);
        // Each step adds the incremental constant to the store's current target, so one step from
        // the initial value gives initial plus increment.
        prefs.SetNextBonusTargetValue(OneburgerStoreType.LITTLE_STORE);
        Assert.Equal(first + OneburgerConfigConstants.INCREMENTAL_BONUS_TARGET_VALUE, prefs.GetBonusTargetValue(OneburgerStoreType.LITTLE_STORE));
    }

    [Fact]
    public void QuestIsKeptAcrossRunsAndCompletedByDeliveries()
    {
        string folder = Play.Start();
        OneburgerQuestManager quests = Play.Game.questManager;
        Play.Game.selectedStore = OneburgerStoreType.LITTLE_STORE;
        quests.GenerateNewQuest();
        string kept = quests.currentQuest.GetQuestString();

        // Restarting in the same folder keeps the saved prefs, so the quest loaded back has the
        // same string as the one generated before.
        Play.Start(folder);
        quests = Play.Game.questManager;
        quests.LoadCurrentQuestIfNeeded();
        Assert.Equal(kept, quests.currentQuest.GetQuestString());

        // A side quest counts only the day's orders that carry a side, until its target.
        quests.currentQuest = new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER_SIDE, OneburgerStoreType.LITTLE_STORE, null, null, 100, 2);
        // The fifth constructor argument is the reward and the sixth the target, here 2 side
        // orders. The first day counts 1 of its 2 orders, and the second day adds 1 more to reach
        // 2.
        OneburgerMatchOrder burger = new OneburgerMatchOrder(new List<OneburgerIngredientType>(), null, null);
        OneburgerMatchOrder withSide = new OneburgerMatchOrder(new List<OneburgerIngredientType>(), OneburgerIngredientType.READY_FRIES, null);
        quests.UpdatePlayModeQuestIfNeeded(new List<OneburgerMatchOrder> { burger, withSide });
        Assert.False(quests.IsCurrentQuestCompleted());
        quests.UpdatePlayModeQuestIfNeeded(new List<OneburgerMatchOrder> { withSide });
        Assert.True(quests.IsCurrentQuestCompleted());
    }

    [Fact]
    public void PurchaseFailsUnpaidAndGrantsCoinsOrUpgradeWhenPaid()
    {
        Play.Start();
        OneburgerGameManager game = Play.Game;
        game.purchaseManager.InitializePurchasing();
        int coins = game.coinManager.getCountOfCoins();
        // With no paid mark the purchase fails: coins stay as they were and the toast is shown.
        game.purchaseManager.BuyConsumable(OneburgerIapPurchasableItemType.small_coin_pack);
        Assert.Equal(coins, game.coinManager.getCountOfCoins());
        Assert.True(game.messageManager.Toast.activeSelf);

        // Called again before each paid purchase; the small pack then adds 500 coins.
        UnityPurchasing.PayNextPurchaseForTest();
        game.purchaseManager.BuyConsumable(OneburgerIapPurchasableItemType.small_coin_pack);
        Assert.Equal(coins + 500, game.coinManager.getCountOfCoins());

        UnityPurchasing.PayNextPurchaseForTest();
        game.purchaseManager.BuyConsumable(OneburgerIapPurchasableItemType.store1_instant_fryer);
        // An instant upgrade bought through billing becomes available in the store it names.
        Assert.True(game.upgradeManager.IsAvailableUpgrade(OneburgerStoreType.LITTLE_STORE, OneBurgerUpdateElement.FRYER_INSTANT_STORE_1));
    }

    [Fact]
    public void UpgradesComeInChainOrderWithTheirPeersAndBothDrinkLinksHold()
    {
        Play.Start();
        OneburgerUpgradeManager upgrades = Play.Game.upgradeManager;
        OneburgerStoreType store = OneburgerStoreType.MEDIUM_STORE;
        // The drinks and their machine upgrades point at each other.
        Assert.NotNull(OneBurgerUpdateElement.DRINK_MACHINE_LEMON.IngredientUpgrade);
        Assert.NotNull(OneBurgerUpdateElement.DRINK_MACHINE_TROPICAL.IngredientUpgrade);
        // Every upgrade in the medium store must name the acquisition it depends on.
        foreach (OneBurgerUpdateElement upgrade in upgrades.GetUpgradeListByStore(store))
        {
            Assert.NotNull(upgrade.AcquisitionDependence);
        }
        // The fryer's first upgrade comes before its second, and brings the nugget peer with it.
        OneBurgerUpdateElement first = upgrades.GetNextUpgrade(store, OneBurgerAcquisitionElements.FRYER_MACHINE_2);
        Assert.Equal(OneBurgerUpdateElement.FRIES_FRYER_V2, first);
        Assert.True(first.UpgradePeer.IsPeerUpgrade);
        // Making the first level available also makes its peer available. The next call then
        // returns the level that depends on the first, which is not a peer.
        upgrades.SetUpgradeAsAvailable(store, first);
        Assert.True(upgrades.IsAvailableUpgrade(store, first.UpgradePeer));
        OneBurgerUpdateElement second = upgrades.GetNextUpgrade(store, OneBurgerAcquisitionElements.FRYER_MACHINE_2);
        Assert.Equal(first, second.UpgradeDependence);
        Assert.False(second.IsPeerUpgrade);
    }
}
