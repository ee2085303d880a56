/*
 * Response envelope parsed with JsonUtility, holding ids, the command name, status and reason
 * strings. contentsJSON keeps the inner contents as a raw JSON string, so they need a separate
 * parse.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerRawResponseHeader
{
    public int responseId;

    public int originalCmdId;

    public string originalCmdName;

    public string status;

    public string reason;

    public string contentsJSON;

    public OneburgerServerRawResponseHeader()
    {
    }

    public string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static OneburgerServerRawResponseHeader BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerRawResponseHeader>(dataString);
    }
}
