/// <summary>
/// Defines the six quest kinds as enum-like instances identified by Name. The values array lists
/// all six so that a stored name can be mapped back to its instance.
/// </summary>
public class OneburgerQuestType
{
    public readonly string Name;

    private OneburgerQuestType(string name)
    {
        Name = name;
    }

    public static readonly OneburgerQuestType BUY_ACQUISITION = new OneburgerQuestType("BUY_ACQUISITION");
    public static readonly OneburgerQuestType BUY_UPGRADE = new OneburgerQuestType("BUY_UPGRADE");
    public static readonly OneburgerQuestType BUY_STORE = new OneburgerQuestType("BUY_STORE");
    public static readonly OneburgerQuestType DELIVERY_ORDER = new OneburgerQuestType("DELIVERY_ORDER");
    public static readonly OneburgerQuestType DELIVERY_ORDER_SIDE = new OneburgerQuestType("DELIVERY_ORDER_SIDE");
    public static readonly OneburgerQuestType DELIVERY_ORDER_DRINK = new OneburgerQuestType("DELIVERY_ORDER_DRINK");

    public static readonly OneburgerQuestType[] values = {
        BUY_ACQUISITION,
        BUY_UPGRADE,
        BUY_STORE,
        DELIVERY_ORDER,
        DELIVERY_ORDER_SIDE,
        DELIVERY_ORDER_DRINK
    };

    /// <summary>
    /// A linear, case-sensitive scan on Name; an unknown name returns null, so "BUY_STORE" resolves
    /// but "buy_store" does not.
    /// </summary>
    public static OneburgerQuestType GetQuestTypeByName(string name)
    {

        foreach (OneburgerQuestType qtype in values)
        {
            if (qtype.Name.Equals(name))
            {
                return qtype;
            }
        }
        return null;
    }
}
