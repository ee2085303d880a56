/*
 * Response payload holding one save snapshot, converted to and from JSON with JsonUtility. The
 * empty constructor leaves gameData null until parsing fills it.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerRawResponseInnerSendSaveData
{
    public OneburgerSaveGameData gameData;

    public OneburgerServerRawResponseInnerSendSaveData()
    {
    }

    public string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static OneburgerServerRawResponseInnerSendSaveData BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerRawResponseInnerSendSaveData>(dataString);
    }
}
