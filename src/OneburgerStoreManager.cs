/*
 * Tracks which stores the player can use, combining a store's StartWith flag with a PlayerPrefs
 * entry.
 */
using UnityEngine;

public class OneburgerStoreManager
{
    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerStoreManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }
    
    public bool IsAvailableStore(OneburgerStoreType store)
    {
        // A missing key reads as 0, so the store counts as available only if it starts unlocked or
        // was marked with 1.
        return store.StartWith || PlayerPrefs.GetInt("STORE_" + store.StoreId, 0) == 1;
    }
    
    public void SetStoreAsAvailable(OneburgerStoreType store)
    {
        PlayerPrefs.SetInt("STORE_" + store.StoreId, 1);
    }
}
