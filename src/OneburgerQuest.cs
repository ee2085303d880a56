/// <summary>
/// A quest with a type, an optional store, an acquisition or upgrade target, a reward and a
/// progress count. It round-trips through a pipe-separated string: GetQuestString writes seven
/// fields, and the string constructor reads them back in the same order. Progress changes only
/// through IncrementCount, which keeps currentCount between 0 and questTarget.
/// </summary>
public class OneburgerQuest
{
    public readonly OneburgerQuestType questType;

    public readonly OneburgerStoreType questStore;

    public readonly OneBurgerAcquisitionElements acquisitionElement;

    public readonly OneBurgerUpdateElement upgradeElement;

    public readonly int questTarget;

    public int currentCount;

    /// <summary>
    /// This initializer is overwritten by both constructors.
    /// </summary>
    public int questReward = OneburgerQuestManager.QUEST_REWARD_COINS;

    public OneburgerQuest(OneburgerQuestType questType, OneburgerStoreType questStore,
        OneBurgerAcquisitionElements acquisitionElement,
        OneBurgerUpdateElement upgradeElement,
        int questReward,
        int questTarget)
    {
        this.questType = questType;
        this.questStore = questStore;

        this.acquisitionElement = acquisitionElement;
        this.upgradeElement = upgradeElement;

        this.questReward = questReward;
        this.questTarget = questTarget;

        currentCount = 0;
    }

    /// <summary>
    /// Expects the seven fields in the order GetQuestString writes them, for example
    /// "X|3|Y||500|10|4". If a separator is missing, IndexOf returns -1 and the following Substring
    /// gets a negative length and throws.
    /// </summary>
    public OneburgerQuest(string questString, OneburgerGameManager oneburgerGame)
    {
        int current = 0;
        int next = questString.IndexOf("|", current, questString.Length);
        OneburgerQuestType loadQuestType = OneburgerQuestType.GetQuestTypeByName(questString.Substring(current, next - current));

        current = next + 1;
        next = questString.IndexOf("|", current, questString.Length - current);

        int loadStoreCode = 0;

        if (questString.Substring(current, next - current).Length > 0)
        {
            int.TryParse(questString.Substring(current, next - current), out loadStoreCode);
        }

        OneburgerStoreType loadStoreType = null;

        // A store code of 0, or an empty or non-numeric field, leaves the store null, because
        // TryParse yields 0 on failure.
        if (loadStoreCode > 0)
        {
            loadStoreType = OneburgerStoreType.GetStoreByCode(loadStoreCode);
        }

        current = next + 1;
        next = questString.IndexOf("|", current, questString.Length - current);

        // The lookup receives a store that may be null and a name that may be empty.
        OneBurgerAcquisitionElements loadAcquisitionElement = oneburgerGame.acquisitionManager.GetAcquisitionElement(loadStoreType, questString.Substring(current, next - current));

        current = next + 1;
        next = questString.IndexOf("|", current, questString.Length - current);

        OneBurgerUpdateElement loadUpdateElement = null;

        // The lookup is skipped only when no further separator is found. An empty field still
        // calls the lookup with an empty name.
        if (next - current >= 0)
        {
            loadUpdateElement = oneburgerGame.upgradeManager.GetElementByName(loadStoreType, questString.Substring(current, next - current));
        }

        current = next + 1;
        next = questString.IndexOf("|", current, questString.Length - current);

        int loadQuestReward = 0;

        if (questString.Substring(current, next - current).Length > 0)
        {
            int.TryParse(questString.Substring(current, next - current), out loadQuestReward);
        }

        current = next + 1;
        next = questString.IndexOf("|", current, questString.Length - current);

        int loadQuestTarget = 0;

        if (questString.Substring(current, next - current).Length > 0)
        {
            int.TryParse(questString.Substring(current, next - current), out loadQuestTarget);
        }

        current = next + 1;

        int loadCurrentCount = 0;

        // The last field runs to the end of the string, since no separator follows it.
        if (questString.Substring(current, questString.Length - current).Length > 0)
        {
            int.TryParse(questString.Substring(current, questString.Length - current), out loadCurrentCount);
        }

        questType = loadQuestType;
        questStore = loadStoreType;
        acquisitionElement = loadAcquisitionElement;
        upgradeElement = loadUpdateElement;
        questReward = loadQuestReward;
        questTarget = loadQuestTarget;
        currentCount = loadCurrentCount;
    }

    public string GetQuestString()
    {
        // Null parts become empty fields, so there are always six separators and the parser's
        // field positions stay aligned.
        return (questType == null ? string.Empty : questType.Name) + "|" + (questStore == null ? string.Empty : questStore.StoreId.ToString()) +
               "|" + (acquisitionElement == null ? string.Empty : acquisitionElement.Name) + "|" +
               (upgradeElement == null ? string.Empty : upgradeElement.Name) + "|" + questReward + "|" + questTarget +
               "|" + currentCount;
    }

    /// <summary>
    /// A negative addValue lowers progress, and the result is clamped. For example, with a target
    /// of 10 and a count of 8, adding 5 gives 10; with a count of 2, adding -5 gives 0.
    /// </summary>
    public void IncrementCount(int addValue)
    {
        currentCount += addValue;

        if (currentCount < 0)
        {
            currentCount = 0;
        }
        else if (currentCount > questTarget)
        {
            currentCount = questTarget;
        }
    }
}
