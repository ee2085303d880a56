/*
 * Request payload carrying a store id, a store day and a score, built with an empty account token.
 * The static BuildFromRawBytes hides the base one so that parsing produces this subclass; the base
 * version would return an instance without these fields.
 */
using UnityEngine;

[System.Serializable]
public class OneburgerServerParamsSendMatchScoreData : OneburgerServerBaseParams
{
    public int storeId;

    public int storeDay;

    public int score;

    public OneburgerServerParamsSendMatchScoreData(int storeId, int storeDay, int score) : base(string.Empty)
    {
        this.storeId = storeId;
        this.storeDay = storeDay;
        this.score = score;
    }

    public new string SerializeDataToJson()
    {
        return JsonUtility.ToJson(this);
    }

    public static new OneburgerServerParamsSendMatchScoreData BuildFromRawBytes(string dataString)
    {
        return JsonUtility.FromJson<OneburgerServerParamsSendMatchScoreData>(dataString);
    }
}
