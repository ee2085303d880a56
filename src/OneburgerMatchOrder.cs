/*
 * Describes one order as a list of burger ingredients plus an optional side and drink, and
 * computes its coin value. GetOrderValue prices each item through the static game manager's remote
 * config and upgrade managers for the selected store. It then adds a bonus for ingredient variety
 * and scales the sum by the furniture percent and the store's delivery multiplier.
 */
using System.Collections.Generic;

public class OneburgerMatchOrder
{
    public List<OneburgerIngredientType> BurgerDeliverableList;

    public OneburgerIngredientType SideDeliverable;

    public OneburgerIngredientType DrinkDeliverable;

    public OneburgerMatchOrder(List<OneburgerIngredientType> burgerDeliverableList, OneburgerIngredientType sideDeliverable,
        OneburgerIngredientType drinkDeliverable)
    {
        BurgerDeliverableList = burgerDeliverableList;
        SideDeliverable = sideDeliverable;
        DrinkDeliverable = drinkDeliverable;
    }

    public int GetOrderValue()
    {
        int earnedValue = 0;
        var manager = OneburgerGameManager.oneburgerGame;

        // The side and drink are optional; a null one adds nothing to the value.
        if (SideDeliverable != null)
        {
            earnedValue += manager.remoteConfigManager.GetIngredientBasePrice(SideDeliverable.BasePrice) +
                           manager.upgradeManager.GetUpgradeAdjustValue(manager.selectedStore, OneburgerAcquisitionUpgradeType.PROFIT,
                               SideDeliverable, null);
        }

        if (DrinkDeliverable != null)
        {
            earnedValue += manager.remoteConfigManager.GetIngredientBasePrice(DrinkDeliverable.BasePrice) +
                           manager.upgradeManager.GetUpgradeAdjustValue(manager.selectedStore, OneburgerAcquisitionUpgradeType.PROFIT,
                               DrinkDeliverable, null);
        }

        int extraIngredientsValue = 0;

        if (BurgerDeliverableList != null)
        {
            List<OneburgerIngredientType> ingredientList = new List<OneburgerIngredientType>();

            foreach (var ingredient in BurgerDeliverableList)
            {
                earnedValue += manager.remoteConfigManager.GetIngredientBasePrice(ingredient.BasePrice) + manager.upgradeManager
                    .GetUpgradeAdjustValue(manager.selectedStore, OneburgerAcquisitionUpgradeType.PROFIT, ingredient, null);

                // Counts distinct non-bread ingredients for the bonus. A repeated ingredient is
                // priced each time in the loop but counted only once here.
                if (!ingredientList.Contains(ingredient) && ingredient != OneburgerIngredientType.BREAD)
                {
                    ingredientList.Add(ingredient);
                }
            }

            // The bonus is one coin for each distinct non-bread ingredient beyond the first. For
            // example, bread, meat, cheese, meat gives the distinct set {meat, cheese}, which adds
            // 1.
            if (ingredientList.Count > 1)
            {
                extraIngredientsValue = ingredientList.Count - 1;
            }
        }

        earnedValue += extraIngredientsValue;

        float calcValue = earnedValue;

        // The percent is applied as a multiplier: an adjustment of 20 gives 1.2, so a value of 100
        // becomes 120 before the delivery multiplier.
        calcValue *= 1f + (manager.acquisitionManager.GetFurnitureFinalDayPercentAdjust(manager.selectedStore) / 100f);
        calcValue *= manager.selectedStore.DeliveryPriceMultiplier;

        // The cast truncates, so 120.9 becomes 120.
        return (int) calcValue;
    }
}
