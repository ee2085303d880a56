/*
 * Envelope that pairs a command name with a payload that has already been serialized to a JSON
 * string, plus a command version of 1. Through JsonUtility the payload stays a nested string
 * rather than an object.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerMobileCommandWrapper
{
    public int cmdVersion = 1;

    public string cmdName;

    public string jsonContents;

    public OneburgerServerMobileCommandWrapper(string cmdName, string jsonContents)
    {
        this.cmdName = cmdName;
        this.jsonContents = jsonContents;
    }

    public string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static OneburgerServerMobileCommandWrapper BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerMobileCommandWrapper>(dataString);
    }
}
