/// <summary>
/// Serializable per-store save record: a hasStore int, the current day, integer arrays for
/// acquisition and upgrade items, and a data version that the constructor sets to 1.
/// </summary>
[System.Serializable]
public class OneburgerSaveStoreData
{
    private static readonly int DATA_VERSION = 1;

    public int dataVersion;

    public int hasStore;

    public int currentDay;

    public int[] acquisitionItems;

    public int[] updateItems;

    public OneburgerSaveStoreData(int hasStore, int currentDay, int[] acquisitionItems, int[] updateItems)
    {
        this.dataVersion = DATA_VERSION;
        this.hasStore = hasStore;
        this.currentDay = currentDay;
        this.acquisitionItems = acquisitionItems;
        this.updateItems = updateItems;
    }
}
