/*
 * Base request payload carrying a client version, which defaults to 101, and an account token. It
 * is converted to and from JSON with Unity's JsonUtility, which writes its public fields.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerBaseParams
{
    public int clientVersion = 101;

    public string accountToken;

    public OneburgerServerBaseParams(string accountToken)
    {
        this.accountToken = accountToken;
    }

    public string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static OneburgerServerBaseParams BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerBaseParams>(dataString);
    }
}
