using System;
using UnityEngine;
using Xunit;
using I = OneburgerIngredientType;

/// <summary>
/// Plays store 1's kitchen as a player would: reads the current order from the game's match and
/// taps the stations that make each part, waiting for the timed ones.
/// </summary>
public static class Kitchen
{
    public static OneburgerMatchOrder Order
    {
        get { return Play.Game.currentMatch.MatchOrder; }
    }

    /// <summary>Runs commands as Play.Do does, each of which must find what it names.</summary>
    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.False(Play.Do(command).StartsWith("error:"), command);
        }
    }

    public static MatchActionPosition Spot(string name)
    {
        return Commands.Find(name).GetComponent<MatchActionPosition>();
    }

    /// <summary>Before opening store 1: owns its elements by their names in the store's list.</summary>
    public static void Own(params string[] elements)
    {
        OneburgerAcquisitionManager acquisitions = Play.Game.acquisitionManager;
        foreach (string element in elements)
        {
            acquisitions.SetElementAsAvailable(OneburgerStoreType.LITTLE_STORE, acquisitions.GetElementByName(OneburgerStoreType.LITTLE_STORE, element));
        }
    }

    /// <summary>Play from idle; when the first order does not fit want, leaves the day and plays again.</summary>
    public static void StartDay(Func<OneburgerMatchOrder, bool> want = null)
    {
        Do("click Play", "wait 4");
        for (int i = 0; want != null && !want(Order); i++)
        {
            Assert.True(i < 50, "no order fits");
            Do("click PlayingBackBtn", "click Play", "wait 4");
        }
    }

    /// <summary>Makes the side, the drink, then the burger from the bottom; returns the order's price once paid.</summary>
    public static int Serve(bool fastTap = false)
    {
        OneburgerMatchOrder order = Order;
        int paid = Play.Game.currentMatch.DeliveredOrderList.Count;
        if (order.SideDeliverable != null)
        {
            // The fries go into the box already on the tray: the combine step.
            Do("tap FRY_BOX_PILE", "tap RAW_FRIES_BAG", "wait 8.2", "tap FRYER");
        }
        Drink(order);
        Burger(order, fastTap);
        // The tray is checked 0.6 s later, then the delivery slide brings the next order.
        Do("wait 2.5");
        Assert.Equal(paid + 1, Play.Game.currentMatch.DeliveredOrderList.Count);
        Assert.NotSame(order, Order);
        return order.GetOrderValue();
    }

    /// <summary>A cup filled with the order's flavour at the machine, then onto the tray.</summary>
    public static void Drink(OneburgerMatchOrder order)
    {
        if (order.DrinkDeliverable != null)
        {
            Do("tap CUP_PILE", "click " + (order.DrinkDeliverable == I.FULL_COKE_CUP ? "Cola" : "Orange"), "wait 5.2", "tap SOFTDRINK_MACHINE");
        }
    }

    public static void Burger(OneburgerMatchOrder order, bool fastTap = false)
    {
        foreach (I layer in order.BurgerDeliverableList)
        {
            if (layer == I.READY_MEAT)
            {
                Meat(fastTap);
            }
            else
            {
                Do("tap " + layer.FontPosition.Name);
            }
        }
    }

    /// <summary>Meat onto a free hot plate, cooked by waiting or by fast taps, then onto the tray.</summary>
    static void Meat(bool fastTap)
    {
        float start = Time.time;
        Do("tap MEAT_SPOT");
        GameObject plate = Array.Find(GameObject.FindGameObjectsWithTag("HOT_PLATE"),
            p => p.GetComponent<MatchActionPosition>().currentIngredient?.GetIngredientType() == I.MEAT);
        if (!fastTap)
        {
            Do("wait 5.2", "tap " + plate.name);
        }
        // Each tap takes 0.2 s off the 5 s; the tap that finishes it also serves it.
        while (fastTap && plate.GetComponent<MatchActionPosition>().currentIngredient != null)
        {
            Do("tap " + plate.name);
            Assert.True(Time.time - start < 3, "fast taps did not cook the meat sooner");
        }
    }
}
