using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the one current quest and keeps it in PlayerPrefs as its quest string, so its progress
/// survives scene loads and restarts. A new quest is only generated when the caller asks.
/// </summary>
public class OneburgerQuestManager
{
    public static readonly string CURRENT_QUEST = "CURRENT_QUEST";
    public static readonly string QUEST_UPDATE_PENDING = "QUEST_UPDATE_PENDING";

    /// <summary>
    /// Chosen values: the reward is multiplied by the quest store's DeliveryPriceMultiplier, so
    /// 100 coins in the little store and 400 in the big one. Buy quests have a target of 1.
    /// </summary>
    public static readonly int QUEST_REWARD_COINS = 100;
    public static readonly int QUEST_DELIVERY_ORDER_TARGET = 20;
    public static readonly int QUEST_DELIVERY_ORDER_SIDE_TARGET = 10;
    public static readonly int QUEST_DELIVERY_ORDER_DRINK_TARGET = 10;

    private readonly OneburgerGameManager oneburgerGame;

    /// <summary>
    /// Null until a quest is loaded or generated.
    /// </summary>
    public OneburgerQuest currentQuest;

    public OneburgerQuestManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }

    /// <summary>
    /// Reads the saved quest only while none is held, so a quest in memory is never replaced.
    /// </summary>
    public void LoadCurrentQuestIfNeeded()
    {
        if (currentQuest != null)
        {
            return;
        }
        string questString = PlayerPrefs.GetString(CURRENT_QUEST, string.Empty);
        if (questString.Length == 0)
        {
            return;
        }
        currentQuest = new OneburgerQuest(questString, oneburgerGame);
    }

    private void SaveCurrentQuest()
    {
        PlayerPrefs.SetString(CURRENT_QUEST, currentQuest == null ? string.Empty : currentQuest.GetQuestString());
    }

    /// <summary>
    /// Picks at random one of the kinds that can be done now in the selected store. A plain
    /// delivery quest is always possible, so a quest is always made.
    /// </summary>
    public void GenerateNewQuest()
    {
        OneburgerStoreType store = oneburgerGame.selectedStore;
        List<OneburgerQuest> options = new List<OneburgerQuest>();

        OneBurgerAcquisitionElements acquisition = oneburgerGame.acquisitionManager.GetUnavaiableAcquisitionWithLowerPrice(store);
        if (acquisition != null)
        {
            options.Add(new OneburgerQuest(OneburgerQuestType.BUY_ACQUISITION, store, acquisition, null, GetQuestReward(store), 1));
        }

        OneBurgerUpdateElement upgrade = oneburgerGame.upgradeManager.GetUnavaiableUpgradeWithLowerPrice(store);
        if (upgrade != null)
        {
            options.Add(new OneburgerQuest(OneburgerQuestType.BUY_UPGRADE, store, null, upgrade, GetQuestReward(store), 1));
        }

        // The first store not owned yet in list order, which is also the cheapest one.
        foreach (OneburgerStoreType newStore in OneburgerStoreType.values)
        {
            if (!newStore.Enabled || oneburgerGame.storeManager.IsAvailableStore(newStore))
                continue;
            options.Add(new OneburgerQuest(OneburgerQuestType.BUY_STORE, newStore, null, null, GetQuestReward(newStore), 1));
            break;
        }

        options.Add(new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER, store, null, null, GetQuestReward(store), QUEST_DELIVERY_ORDER_TARGET));

        if (oneburgerGame.acquisitionManager.HasAnyAvailableSide())
        {
            options.Add(new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER_SIDE, store, null, null, GetQuestReward(store), QUEST_DELIVERY_ORDER_SIDE_TARGET));
        }

        if (oneburgerGame.acquisitionManager.HasAnyAvailableDrink())
        {
            options.Add(new OneburgerQuest(OneburgerQuestType.DELIVERY_ORDER_DRINK, store, null, null, GetQuestReward(store), QUEST_DELIVERY_ORDER_DRINK_TARGET));
        }

        currentQuest = options[Random.Range(0, options.Count)];
        SaveCurrentQuest();
    }

    private int GetQuestReward(OneburgerStoreType store)
    {
        return QUEST_REWARD_COINS * store.DeliveryPriceMultiplier;
    }

    /// <summary>
    /// A buy quest is completed once its element, upgrade or store is owned, however it was bought;
    /// a delivery quest once its count reached the target.
    /// </summary>
    public bool IsCurrentQuestCompleted()
    {
        if (currentQuest == null || currentQuest.questType == null)
        {
            return false;
        }
        if (currentQuest.questType == OneburgerQuestType.BUY_ACQUISITION)
        {
            return currentQuest.acquisitionElement != null && oneburgerGame.acquisitionManager.IsAvailableElement(currentQuest.questStore, currentQuest.acquisitionElement);
        }
        if (currentQuest.questType == OneburgerQuestType.BUY_UPGRADE)
        {
            return oneburgerGame.upgradeManager.IsAvailableUpgrade(currentQuest.questStore, currentQuest.upgradeElement);
        }
        if (currentQuest.questType == OneburgerQuestType.BUY_STORE)
        {
            return currentQuest.questStore != null && oneburgerGame.storeManager.IsAvailableStore(currentQuest.questStore);
        }
        return currentQuest.currentCount >= currentQuest.questTarget;
    }

    /// <summary>
    /// Adds the day's orders that match a delivery quest (all orders, those with a side, those with
    /// a drink) and saves the quest. Buy quests are left as they are.
    /// </summary>
    public void UpdatePlayModeQuestIfNeeded(List<OneburgerMatchOrder> deliveredOrders)
    {
        LoadCurrentQuestIfNeeded();
        if (currentQuest == null || deliveredOrders == null)
        {
            return;
        }

        int count = 0;
        foreach (OneburgerMatchOrder order in deliveredOrders)
        {
            if (currentQuest.questType == OneburgerQuestType.DELIVERY_ORDER
                || (currentQuest.questType == OneburgerQuestType.DELIVERY_ORDER_SIDE && order.SideDeliverable != null)
                || (currentQuest.questType == OneburgerQuestType.DELIVERY_ORDER_DRINK && order.DrinkDeliverable != null))
            {
                count++;
            }
        }
        if (count == 0)
        {
            return;
        }
        currentQuest.IncrementCount(count);
        SaveCurrentQuest();
    }

    public bool IsQuestUpdatePending()
    {
        return PlayerPrefs.GetInt(QUEST_UPDATE_PENDING, 0) == 1;
    }

    public void SetQuestUpdateFlag(bool isPending)
    {
        PlayerPrefs.SetInt(QUEST_UPDATE_PENDING, isPending ? 1 : 0);
    }
}
