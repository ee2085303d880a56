/// <summary>
/// Serializable save snapshot holding the coin balance and the per-store records, stamped with
/// DATA_VERSION, which is 1, on construction.
/// </summary>
[System.Serializable]
public class OneburgerSaveGameData
{
    private static readonly int DATA_VERSION = 1;

    public int dataVersion;

    public int hasChanged;

    public int coins;

    public OneburgerSaveStoreData[] stores;

    public OneburgerSaveGameData(int coins, OneburgerSaveStoreData[] stores)
    {
        this.dataVersion = DATA_VERSION;
        this.coins = coins;
        this.stores = stores;
    }
}
