/// <summary>
/// Defines the three stores as enum-like instances. Each carries an id, whether the player starts
/// with it, a price, an enabled flag and a delivery price multiplier. GetStoreByCode maps an id
/// back to its instance.
/// </summary>
public class OneburgerStoreType {
	
	private OneburgerStoreType(int storeId, bool starWith, int price, bool enabled, int deliveryPriceMultiplier)
	{
		this.StoreId = storeId;
		this.StartWith = starWith;
		this.Price = price;
		this.Enabled = enabled;
		this.DeliveryPriceMultiplier = deliveryPriceMultiplier;
	}

	public readonly int StoreId;
	public readonly bool StartWith;
	public readonly int Price;
	public readonly bool Enabled;
    public readonly int DeliveryPriceMultiplier;

	public static readonly OneburgerStoreType LITTLE_STORE = new OneburgerStoreType(1, true, 0, true, 1);
	public static readonly OneburgerStoreType MEDIUM_STORE = new OneburgerStoreType(2, false, 5000, true, 2);
	public static readonly OneburgerStoreType BIG_STORE = new OneburgerStoreType(3, false, 20000, true, 4);

	public static readonly OneburgerStoreType[] values = {LITTLE_STORE, MEDIUM_STORE, BIG_STORE};

    /// <summary>
    /// Example: id 2 returns MEDIUM_STORE, and an id outside 1 to 3 returns null.
    /// </summary>
    public static OneburgerStoreType GetStoreByCode(int id){
		foreach(OneburgerStoreType type in values)
		{
			if(type.StoreId == id){
				return type;
			}		
		}
		return null;
	}
 }
