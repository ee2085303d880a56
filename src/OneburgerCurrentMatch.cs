/// <summary>
/// Holds the state of one running match: the current order, elapsed time, coin totals, the trash
/// mode flag and the delivered orders.
/// </summary>
public class OneburgerCurrentMatch
{
    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerMatchOrder MatchOrder;

    public float CurrentMatchTimeSec;

    public int BaseEarnedCoins;

    public int FinalDayEarnedCoins;

    public bool IsTrashModeOn;

    public System.Collections.Generic.List<OneburgerMatchOrder> DeliveredOrderList = new System.Collections.Generic.List<OneburgerMatchOrder>();

    public bool isPendingGiveRewardFromVideo;

    public OneburgerCurrentMatch(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
        MatchOrder = null;
    }

    /// <summary>
    /// MatchOrder must be set before this is called. The order is appended to the list and its
    /// GetOrderValue result is added to BaseEarnedCoins, while MatchOrder itself is left in place.
    /// </summary>
    public void SetOrderAsDelivered()
    {
        DeliveredOrderList.Add(MatchOrder);
        BaseEarnedCoins += MatchOrder.GetOrderValue();
    }
}
