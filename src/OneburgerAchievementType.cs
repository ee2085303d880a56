/// <summary>
/// Fixed set of achievements, each built only through the private constructor. All apple ids are
/// empty, and every entry has hasProgress false.
/// </summary>
public class OneburgerAchievementType
{
    public readonly string name;

    private readonly string googleAchievementId;

    private readonly string appleAchievementId;

    public readonly bool hasProgress;

    public static readonly OneburgerAchievementType BUSINESSMAN = new OneburgerAchievementType(nameof(BUSINESSMAN), "GOOGLE_ACHIEVEMENT_ID_BUSINESSMAN", string.Empty, false);

    public static readonly OneburgerAchievementType DAYS_OVERALL_100 = new OneburgerAchievementType(nameof(DAYS_OVERALL_100), "GOOGLE_ACHIEVEMENT_ID_DAYS_OVERALL_100", string.Empty, false);

    public static readonly OneburgerAchievementType DAYS_OVERALL_500 = new OneburgerAchievementType(nameof(DAYS_OVERALL_500), "GOOGLE_ACHIEVEMENT_ID_DAYS_OVERALL_500", string.Empty, false);

    public static readonly OneburgerAchievementType THEMATIC_BURGER_SHOP =
        new OneburgerAchievementType(nameof(THEMATIC_BURGER_SHOP), "GOOGLE_ACHIEVEMENT_ID_THEMATIC_BURGER_SHOP", string.Empty, false);

    public static readonly OneburgerAchievementType GOURMET_BURGER_SHOP =
        new OneburgerAchievementType(nameof(GOURMET_BURGER_SHOP), "GOOGLE_ACHIEVEMENT_ID_GOURMET_BURGER_SHOP", string.Empty, false);

    public static readonly OneburgerAchievementType ORDERS_OVERALL_50 = new OneburgerAchievementType(nameof(ORDERS_OVERALL_50), "GOOGLE_ACHIEVEMENT_ID_ORDERS_OVERALL_50", string.Empty, false);

    public static readonly OneburgerAchievementType ORDERS_OVERALL_500 = new OneburgerAchievementType(nameof(ORDERS_OVERALL_500), "GOOGLE_ACHIEVEMENT_ID_ORDERS_OVERALL_500", string.Empty, false);

    public static readonly OneburgerAchievementType ADDICT = new OneburgerAchievementType(nameof(ADDICT), "GOOGLE_ACHIEVEMENT_ID_ADDICT", string.Empty, false);

    public static readonly OneburgerAchievementType WORKER = new OneburgerAchievementType(nameof(WORKER), "GOOGLE_ACHIEVEMENT_ID_WORKER", string.Empty, false);

    public static readonly OneburgerAchievementType WORKAHOLIC = new OneburgerAchievementType(nameof(WORKAHOLIC), "GOOGLE_ACHIEVEMENT_ID_WORKAHOLIC", string.Empty, false);

    public static readonly OneburgerAchievementType BEST_SMALL_SHOP =
        new OneburgerAchievementType(nameof(BEST_SMALL_SHOP), "GOOGLE_ACHIEVEMENT_ID_BEST_SMALL_SHOP", string.Empty, false);

    public static readonly OneburgerAchievementType BEST_THEMATIC_SHOP =
        new OneburgerAchievementType(nameof(BEST_THEMATIC_SHOP), "GOOGLE_ACHIEVEMENT_ID_BEST_THEMATIC_SHOP", string.Empty, false);

    public static readonly OneburgerAchievementType BEST_GOURMET_SHOP =
        new OneburgerAchievementType(nameof(BEST_GOURMET_SHOP), "GOOGLE_ACHIEVEMENT_ID_BEST_GOURMET_SHOP", string.Empty, false);

    /// <summary>
    /// Lists every instance for iteration. A new achievement must also be added here or loops over
    /// values will skip it.
    /// </summary>
    public static readonly OneburgerAchievementType[] values =
    {
        BUSINESSMAN,
        DAYS_OVERALL_100,
        DAYS_OVERALL_500,
        THEMATIC_BURGER_SHOP,
        GOURMET_BURGER_SHOP,
        ORDERS_OVERALL_50,
        ORDERS_OVERALL_500,
        ADDICT,
        WORKER,
        WORKAHOLIC,
        BEST_SMALL_SHOP,
        BEST_THEMATIC_SHOP,
        BEST_GOURMET_SHOP
    };

    private OneburgerAchievementType(string name, string googleAchievementId, string appleAchievementId, bool hasProgress)
    {
        this.name = name;
        this.googleAchievementId = googleAchievementId;
        this.appleAchievementId = appleAchievementId;
        this.hasProgress = hasProgress;
    }

    /// <summary>
    /// Returns only the Google id; the Apple id is stored but never returned.
    /// </summary>
    public string GetAchievementId()
    {
        return googleAchievementId;
    }
}
