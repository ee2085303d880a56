using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Sends the save and the day's score to the save-game server at OneburgerConfigKeys.SAVE_SERVER_URL
/// and applies a newer save that the server answers with. Requests never block: the answer is
/// handled in the web request's completion callback, and any failure is only reported.
/// </summary>
public class OneburgerSaveGameManager
{
    public static readonly string CMD_SEND_SAVE_DATA = "SEND_SAVE_DATA";
    public static readonly string CMD_SEND_MATCH_SCORE = "SEND_MATCH_SCORE";
    public static readonly string STATUS_OK = "OK";

    private readonly OneburgerGameManager oneburgerGame;

    public OneburgerSaveGameManager(OneburgerGameManager oneburgerGame)
    {
        this.oneburgerGame = oneburgerGame;
    }

    /// <summary>
    /// Posts the save built from the prefs. When the server holds a newer save it answers it with
    /// hasChanged 1, and that save is applied.
    /// </summary>
    public void SaveGameOnServer()
    {
        OneburgerServerParamsSendSaveData saveParams = new OneburgerServerParamsSendSaveData(BuildSaveGameData(),
            oneburgerGame.socialManager.GetUserIdString(), SystemInfo.deviceUniqueIdentifier);

        SendCommand(CMD_SEND_SAVE_DATA, saveParams.SerializeDataToJson(), contentsJson =>
        {
            OneburgerServerRawResponseInnerSendSaveData answer = OneburgerServerRawResponseInnerSendSaveData.BuildFromRawBytes(contentsJson);
            if (answer != null && answer.gameData != null && answer.gameData.hasChanged == 1)
            {
                ApplySaveGameData(answer.gameData);
            }
        });
    }

    public void SendMatchStatsToServer(OneburgerStoreType store, int day, int coins)
    {
        SendCommand(CMD_SEND_MATCH_SCORE, new OneburgerServerParamsSendMatchScoreData(store.StoreId, day, coins).SerializeDataToJson(), null);
    }

    /// <summary>
    /// One entry per store in OneburgerStoreType.values order. Items are 1 (owned) or 0, in the
    /// order of the store's acquisition list and upgrade list.
    /// </summary>
    private OneburgerSaveGameData BuildSaveGameData()
    {
        OneburgerSaveStoreData[] stores = new OneburgerSaveStoreData[OneburgerStoreType.values.Length];
        for (int i = 0; i < stores.Length; i++)
        {
            OneburgerStoreType store = OneburgerStoreType.values[i];
            OneBurgerAcquisitionElements[] acquisitions = oneburgerGame.acquisitionManager.GetAcquisitionListByStore(store);
            OneBurgerUpdateElement[] upgrades = oneburgerGame.upgradeManager.GetUpgradeListByStore(store);

            int[] acquisitionItems = new int[acquisitions.Length];
            for (int j = 0; j < acquisitions.Length; j++)
            {
                acquisitionItems[j] = oneburgerGame.acquisitionManager.IsAvailableElement(store, acquisitions[j]) ? 1 : 0;
            }
            int[] updateItems = new int[upgrades.Length];
            for (int j = 0; j < upgrades.Length; j++)
            {
                updateItems[j] = oneburgerGame.upgradeManager.IsAvailableUpgrade(store, upgrades[j]) ? 1 : 0;
            }

            stores[i] = new OneburgerSaveStoreData(oneburgerGame.storeManager.IsAvailableStore(store) ? 1 : 0,
                oneburgerGame.prefsManager.GetStoreCurrentDay(store), acquisitionItems, updateItems);
        }
        return new OneburgerSaveGameData(oneburgerGame.coinManager.getCountOfCoins(), stores);
    }

    /// <summary>
    /// Same index mapping as BuildSaveGameData. Coins are replaced; stores, items and days are only
    /// added, since nothing in the game takes an owned item away or turns a day back. Days are moved
    /// forward through IncrementStoreCurrentDay, as if they had been played here.
    /// </summary>
    private void ApplySaveGameData(OneburgerSaveGameData data)
    {
        oneburgerGame.coinManager.setNewCountOfCoins(data.coins);

        for (int i = 0; data.stores != null && i < data.stores.Length && i < OneburgerStoreType.values.Length; i++)
        {
            OneburgerStoreType store = OneburgerStoreType.values[i];
            OneburgerSaveStoreData storeData = data.stores[i];
            if (storeData == null)
                continue;

            if (storeData.hasStore == 1)
            {
                oneburgerGame.storeManager.SetStoreAsAvailable(store);
            }
            while (oneburgerGame.prefsManager.GetStoreCurrentDay(store) < storeData.currentDay)
            {
                oneburgerGame.prefsManager.IncrementStoreCurrentDay(store);
            }
            for (int j = 0; storeData.acquisitionItems != null && j < storeData.acquisitionItems.Length; j++)
            {
                if (storeData.acquisitionItems[j] == 1)
                    oneburgerGame.acquisitionManager.SetElementAsAvailable(store, j);
            }
            for (int j = 0; storeData.updateItems != null && j < storeData.updateItems.Length; j++)
            {
                if (storeData.updateItems[j] == 1)
                    oneburgerGame.upgradeManager.SetUpgradeAsAvailable(store, j);
            }
        }

        // Lets the map and the store screen redraw what is owned now.
        oneburgerGame.SetAvailabilityCheckAsPending();
        oneburgerGame.SetStoreAvailabilityCheckAsPending();
    }

    /// <summary>
    /// Posts the command JSON and hands the answer's contentsJSON to onContents when the status is
    /// OK. A network error, another status or an unreadable answer goes to ReportError.
    /// </summary>
    private void SendCommand(string cmdName, string jsonContents, Action<string> onContents)
    {
        string errorCode = "SERVER_" + cmdName;
        byte[] body = Encoding.UTF8.GetBytes(new OneburgerServerMobileCommandWrapper(cmdName, jsonContents).SerializeDataToJson());

        UnityWebRequest request = new UnityWebRequest(OneburgerConfigKeys.SAVE_SERVER_URL, "POST");
        request.uploadHandler = new UploadHandlerRaw(body);
        request.downloadHandler = new DownloadHandlerBuffer();
        request.SetRequestHeader("Content-Type", "application/json");
        request.SendWebRequest().completed += operation =>
        {
            if (request.result != UnityWebRequest.Result.Success)
            {
                oneburgerGame.ReportError(errorCode, "" + request.error);
                return;
            }
            try
            {
                OneburgerServerRawResponseHeader header = OneburgerServerRawResponseHeader.BuildFromRawBytes(request.downloadHandler.text);
                if (header == null || header.status != STATUS_OK)
                {
                    oneburgerGame.ReportError(errorCode, header == null ? "empty answer" : header.status + ": " + header.reason);
                    return;
                }
                if (onContents != null)
                {
                    onContents(header.contentsJSON);
                }
            }
            catch (Exception e)
            {
                oneburgerGame.ReportError(errorCode, e);
            }
        };
    }
}
