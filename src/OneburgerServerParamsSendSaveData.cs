/*
 * Request payload that wraps a full save snapshot and a device id, together with the account token
 * passed to the base class. Its hiding BuildFromRawBytes parses JSON into this subclass, including
 * the nested save data.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerParamsSendSaveData : OneburgerServerBaseParams
{
    public OneburgerSaveGameData gameData;

    public string deviceId;

    public OneburgerServerParamsSendSaveData(OneburgerSaveGameData gameData, string accountToken, string deviceId) : base(accountToken)
    {
        this.gameData = gameData;
        this.deviceId = deviceId;
    }

    public new string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static new OneburgerServerParamsSendSaveData BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerParamsSendSaveData>(dataString);
    }
}
