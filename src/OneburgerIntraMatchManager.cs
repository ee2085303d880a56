/*
 * Builds a random customer order for the selected store, checks the player's burger, drink and
 * side against it, and settles coins at match end. GenerateNewOrder picks an optional side and
 * drink, wraps the filler from GetBurgerFillIngredients in two breads and stores the order on the
 * current match, which CreateNewMatch must create first. The Has* checks read that stored order.
 * CalculateAndSaveEndMatchStats advances the store day, and that later widens burger sizes once
 * the day gains a digit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class OneburgerIntraMatchManager
{
	private readonly OneburgerGameManager oneburgerGame;

	public OneburgerIntraMatchManager(OneburgerGameManager oneburgerGame)
	{
		this.oneburgerGame = oneburgerGame;
	}

	public void GenerateNewOrder()
	{
		List<OneburgerIngredientType> burgerList = new List<OneburgerIngredientType>();
		OneburgerIngredientType sideDeliverable = null;
		OneburgerIngredientType drinkDeliverable = null;

		// Each optional item is a coin flip, and a drawn item that is unavailable is dropped, so
		// an order may have no side or no drink. A drink must also pass the upgrade check.
		if (Random.Range(0, 2) == 1)
		{
			sideDeliverable = OneburgerIngredientType.GetRandomIngredientByDeliverable(OneburguerDeliverableType.SIDES, oneburgerGame.selectedStore);
			if (!oneburgerGame.acquisitionManager.IsAvailableIngredient(sideDeliverable))
			{
				sideDeliverable = null;
			}
		}

		if (Random.Range(0, 2) == 1)
		{
			drinkDeliverable = OneburgerIngredientType.GetRandomIngredientByDeliverable(OneburguerDeliverableType.DRINK, oneburgerGame.selectedStore);
			if (!oneburgerGame.acquisitionManager.IsAvailableIngredient(drinkDeliverable)
					|| !oneburgerGame.upgradeManager.isAvaiableIngredientUpgrade(oneburgerGame.selectedStore,drinkDeliverable))
			{
				drinkDeliverable = null;
			}
		}

		// Bread on both ends means every order list has at least two entries.
		burgerList.Add(OneburgerIngredientType.BREAD);
        
		// Burger fill content
		burgerList.AddRange(GetBurgerFillIngredients());
        
		burgerList.Add(OneburgerIngredientType.BREAD);

		// Create the order
		oneburgerGame.currentMatch.MatchOrder = new OneburgerMatchOrder(burgerList, sideDeliverable, drinkDeliverable);
	}

    public List<OneburgerIngredientType> GetBurgerFillIngredients()
    {
        List<OneburgerIngredientType> burgerList = new List<OneburgerIngredientType>();
        // Store 1 on day 12 gives 4 + 1 + 2 = 7. The int upper bound is exclusive, so the target
        // filler size is 2 to 6.
        var ingredientCountUpperBound = 4 + oneburgerGame.selectedStore.StoreId + oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore).ToString().Length;
        
        int burgerIngredientsCount = Random.Range(2, ingredientCountUpperBound);
        // This is about a fifth of the target, rounded: a target of 3 gives 0.6, which rounds to
        // 1, and a target of 2 gives 0.4, which rounds to 0. Slots with an index below it use the
        // availability-aware pick.
        int maxNumberOfBasicIngredients = (int) System.Math.Round(burgerIngredientsCount * 0.2f, 0);

        // Values 0 to 7 out of 0 to 9 pass, so there is an 80% chance of a leading protein.
        if (Random.Range(0, 10) <= 7)
        {
            burgerList.Add(GetRandomProtein());
        }

        int currentNumberOfIngredients = burgerList.Count;
        // Get random ingredients for burguer
        for(int i = currentNumberOfIngredients; i < burgerIngredientsCount; ++i)
        {
            // Null fails isValidIngredient, so at least one draw always happens, and drawing
            // repeats until a pick is accepted.
            OneburgerIngredientType newIngredient = null;
            while(!isValidIngredient(newIngredient, burgerList))
            {
                if (i < maxNumberOfBasicIngredients)
                {
                    newIngredient = OneburgerIngredientType.GetAvaiableBurgerRandomIngredient(oneburgerGame.selectedStore, oneburgerGame);
                }else
                {
                    newIngredient = OneburgerIngredientType.GetRandomIngredientByDeliverable(OneburguerDeliverableType.BURGER, oneburgerGame.selectedStore);
                }
            }
            // A BREAD or unavailable pick skips the slot rather than redrawing, so the filler may
            // end shorter than the target.
            if (newIngredient == OneburgerIngredientType.BREAD)
            {
                continue;
            }
            
            if (!oneburgerGame.acquisitionManager.IsAvailableIngredient(newIngredient))
            {
                continue;
            }
            burgerList.Add(newIngredient);
        }
        
        Shuffle(burgerList);
        // This runs after the shuffle, so it can shorten the list further.
        RemoveDuplicity(burgerList);
        
        return burgerList;
    }

	/// <summary>
	/// A new ingredient always passes. A repeat passes with a chance that starts at 100, is
	/// multiplied by 0.4 for sausage beside meat or the reverse, then by 0.6 per copy already
	/// present. One copy gives 60%, two give 36%, and one sausage copy beside meat gives 24%. The
	/// int cast truncates, so three copies give 21.6, compared as 21.
	/// </summary>
	public bool isValidIngredient(OneburgerIngredientType ingredient, List<OneburgerIngredientType> burgerList)
	{
		if (ingredient == null)
		{
			return false;
		}

		int countRepeated = 0;

		if (!burgerList.Contains(ingredient))
		{
			return true;
		}
		
		foreach (var burgerIngredient in burgerList)
		{
			if (burgerIngredient == ingredient) countRepeated++;
		}		

		float probability = 100;

		if (ingredient == OneburgerIngredientType.READY_SAUSAGE && burgerList.Contains(OneburgerIngredientType.READY_MEAT))
			probability *= 0.4f;

		if (ingredient == OneburgerIngredientType.READY_MEAT && burgerList.Contains(OneburgerIngredientType.READY_SAUSAGE))
			probability *= 0.4f;		
		
		for (int i = 0; i < countRepeated; i++)
		{
			probability *= 0.6f;
		}

		if (Random.Range(0, 100) >= (int)probability)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Walking backwards keeps the indexes still to be visited stable. Each run of equal neighbours
	/// collapses to one entry, so [A, A, B, A] becomes [A, B, A].
	/// </summary>
	private void RemoveDuplicity(List<OneburgerIngredientType> burgerList)
	{
		for (int i = burgerList.Count - 1; i > 0; i--)
		{
			if (burgerList[i] == burgerList[i - 1])
			{
				burgerList.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// Fisher–Yates: slot i swaps with a random index from i to the end, possibly itself.
	/// </summary>
	private void Shuffle(List<OneburgerIngredientType> burgerList)
	{
		for (int i = 0; i < burgerList.Count; i++)
		{
			var temp = burgerList[i];
			var randomIndex = UnityEngine.Random.Range(i, burgerList.Count);
			burgerList[i] = burgerList[randomIndex];
			burgerList[randomIndex] = temp;
		}
	}

	/// <summary>
	/// Meat is returned whenever sausage is unavailable; otherwise the choice is a coin flip.
	/// </summary>
	public OneburgerIngredientType GetRandomProtein()
	{
		if (!oneburgerGame.acquisitionManager.IsAvailableIngredient(OneburgerIngredientType.READY_SAUSAGE))
		{
			return OneburgerIngredientType.READY_MEAT;
		}

		if (Random.Range(0, 2) == 0)
		{
			return OneburgerIngredientType.READY_SAUSAGE;
		}
		else
		{
			return OneburgerIngredientType.READY_MEAT;
		}

	}

	/// <summary>
	/// Placed layers are compared to the order index by index, and the first mismatch is reported.
	/// Empty input or an empty order counts as no mistake. The placed list must not be longer than
	/// the order, since each placed index is read from the order.
	/// </summary>
	public bool HasUsedWrongIngredientOnBurguer(List<OneburguerIngredient> currentIngredientList)
	{
		if(currentIngredientList == null || currentIngredientList.Count == 0)
		{
			return false;
		}
		if(oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList == null || oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList.Count == 0)
		{
			return false;
		}

		for(int i = 0; i < currentIngredientList.Count; ++i)
		{
			if(currentIngredientList[i].GetIngredientType() == oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList[i])
			{
				continue;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only the counts are compared; whether each layer is correct is decided by
	/// HasUsedWrongIngredientOnBurguer.
	/// </summary>
	public bool HasFinishedBurger(List<OneburguerIngredient> currentIngredientList)
	{
		if(currentIngredientList == null || currentIngredientList.Count == 0)
		{
			return false;
		}
		if(currentIngredientList.Count != oneburgerGame.currentMatch.MatchOrder.BurgerDeliverableList.Count)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Nothing placed is never wrong, and anything placed when no drink was ordered is wrong. The
	/// ordered type, or one that IsCombinationOrigem links to it, is accepted.
	/// HasUsedWrongIngredientOnSide follows the same rules.
	/// </summary>
	public bool HasUsedWrongIngredientOnDrink(OneburguerIngredient currentIngredient)
	{
		if(currentIngredient == null)
		{
			return false;
		}
		if(currentIngredient != null && oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable == null)
		{
			return true;
		}
		if (currentIngredient.GetIngredientType() == oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable)
		{
			return false;
		}
		if(OneburgerIngredientType.IsCombinationOrigem(currentIngredient.GetIngredientType(), oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The drink counts as done when none was ordered. Otherwise only the exact type counts, so a
	/// combination source passes the wrong-check without finishing. HasFinishedSide mirrors this.
	/// </summary>
	public bool HasFinishedDrink(OneburguerIngredient currentIngredient)
	{
		if(oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable == null)
		{
			return true;
		}
		if(currentIngredient == null)
		{
			return false;
		}
		if(currentIngredient.GetIngredientType() != oneburgerGame.currentMatch.MatchOrder.DrinkDeliverable)
		{
			return false;
		}
		return true;
	}

	public bool HasUsedWrongIngredientOnSide(OneburguerIngredient currentIngredient)
	{
		if(currentIngredient == null)
		{
			return false;
		}
		if(currentIngredient != null && oneburgerGame.currentMatch.MatchOrder.SideDeliverable == null)
		{
			return true;
		}
		if(currentIngredient.GetIngredientType() == oneburgerGame.currentMatch.MatchOrder.SideDeliverable)
		{
			return false;
		}
		if(OneburgerIngredientType.IsCombinationOrigem(currentIngredient.GetIngredientType(), oneburgerGame.currentMatch.MatchOrder.SideDeliverable))
		{
			return false;
		}
		return true;
	}

	public bool HasFinishedSide(OneburguerIngredient currentIngredient)
	{
		if(oneburgerGame.currentMatch.MatchOrder.SideDeliverable == null)
		{
			return true;
		}
		if(currentIngredient == null)
		{
			return false;
		}
		if(currentIngredient.GetIngredientType() != oneburgerGame.currentMatch.MatchOrder.SideDeliverable)
		{
			return false;
		}
		return true;
	}

	public void CalculateAndSaveEndMatchStats()
	{
		// The day is incremented first, so the day sent to the server below is read after the
		// increment.
		oneburgerGame.prefsManager.IncrementStoreCurrentDay(oneburgerGame.selectedStore);
		
		oneburgerGame.currentMatch.FinalDayEarnedCoins = oneburgerGame.currentMatch.BaseEarnedCoins;
		
		oneburgerGame.prefsManager.SetLastDayDeliveryCount(oneburgerGame.currentMatch.DeliveredOrderList.Count);

		oneburgerGame.questManager.UpdatePlayModeQuestIfNeeded(oneburgerGame.currentMatch.DeliveredOrderList);

		int averageCoinsMade = 0;
		// The integer average is guarded against zero deliveries: 250 coins over 3 orders saves
		// 83.
		if(oneburgerGame.currentMatch.DeliveredOrderList.Count > 0)
		{
			averageCoinsMade = oneburgerGame.currentMatch.FinalDayEarnedCoins / oneburgerGame.currentMatch.DeliveredOrderList.Count;
		}
		oneburgerGame.prefsManager.SetLastDayOrderAveragePrice(averageCoinsMade);
		oneburgerGame.coinManager.incrementCoinsObtained(oneburgerGame.currentMatch.FinalDayEarnedCoins);

		oneburgerGame.saveGameManager.SendMatchStatsToServer(
			oneburgerGame.selectedStore,
			oneburgerGame.prefsManager.GetStoreCurrentDay(oneburgerGame.selectedStore),
			oneburgerGame.currentMatch.FinalDayEarnedCoins
		);

		// The 10% bonus is truncated (250 gives 25). It is credited after the server call and is
		// not added to FinalDayEarnedCoins.
		if(oneburgerGame.prefsManager.HasShowedBonusTargetMsg() && oneburgerGame.prefsManager.GetBonusTargetValue(oneburgerGame.selectedStore) <= oneburgerGame.currentMatch.FinalDayEarnedCoins)
		{
			var coinsRewardBonus = (int)(oneburgerGame.currentMatch.FinalDayEarnedCoins * 0.1f);
			oneburgerGame.coinManager.incrementCoinsObtained(coinsRewardBonus);
		}
	}

	public void CreateNewMatch()
	{
		// An existing match is kept; GenerateNewOrder needs a match to exist.
		if (oneburgerGame.currentMatch == null)
		{
			oneburgerGame.currentMatch = new OneburgerCurrentMatch(oneburgerGame);
		}
	}

}
