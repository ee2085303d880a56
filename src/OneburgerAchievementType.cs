/// <summary>
/// Class-based enumeration of achievements, each holding a name, a Google id taken from GPGSIds, an
/// Apple id and a progress flag. The private constructor limits the set to the thirteen static
/// instances, and values lists them for iteration. Callers obtain the platform id through
/// GetAchievementId.
/// </summary>
public class OneburgerAchievementType
{
    /// <summary>
    /// Set from nameof, so it equals the static field identifier, for example "ADDICT".
    /// </summary>
    public readonly string name;

    private readonly string googleAchievementId;

    /// <summary>
    /// Every shown entry passes string.Empty here.
    /// </summary>
    private readonly string appleAchievementId;

    /// <summary>
    /// False for every shown entry.
    /// </summary>
    public readonly bool hasProgress;

    public static readonly OneburgerAchievementType BUSINESSMAN = new OneburgerAchievementType(nameof(BUSINESSMAN), GPGSIds.achievement_businessman, string.Empty, false);

    public static readonly OneburgerAchievementType DAYS_OVERALL_100 = new OneburgerAchievementType(nameof(DAYS_OVERALL_100), GPGSIds.achievement_100_days_overall, string.Empty, false);

    public static readonly OneburgerAchievementType DAYS_OVERALL_500 = new OneburgerAchievementType(nameof(DAYS_OVERALL_500), GPGSIds.achievement_500_days_overall, string.Empty, false);

    public static readonly OneburgerAchievementType THEMATIC_BURGER_SHOP =
        new OneburgerAchievementType(nameof(THEMATIC_BURGER_SHOP), GPGSIds.achievement_thematic_burger_shop, string.Empty, false);

    public static readonly OneburgerAchievementType GOURMET_BURGER_SHOP =
        new OneburgerAchievementType(nameof(GOURMET_BURGER_SHOP), GPGSIds.achievement_gourmet_burger_shop, string.Empty, false);

    public static readonly OneburgerAchievementType ORDERS_OVERALL_50 = new OneburgerAchievementType(nameof(ORDERS_OVERALL_50), GPGSIds.achievement_50_orders_overall, string.Empty, false);

    public static readonly OneburgerAchievementType ORDERS_OVERALL_500 = new OneburgerAchievementType(nameof(ORDERS_OVERALL_500), GPGSIds.achievement_500_orders_overall, string.Empty, false);

    public static readonly OneburgerAchievementType ADDICT = new OneburgerAchievementType(nameof(ADDICT), GPGSIds.achievement_addict, string.Empty, false);

    public static readonly OneburgerAchievementType WORKER = new OneburgerAchievementType(nameof(WORKER), GPGSIds.achievement_worker, string.Empty, false);

    public static readonly OneburgerAchievementType WORKAHOLIC = new OneburgerAchievementType(nameof(WORKAHOLIC), GPGSIds.achievement_workaholic, string.Empty, false);

    public static readonly OneburgerAchievementType BEST_SMALL_SHOP =
        new OneburgerAchievementType(nameof(BEST_SMALL_SHOP), GPGSIds.achievement_best_small_burger_shop, string.Empty, false);

    public static readonly OneburgerAchievementType BEST_THEMATIC_SHOP =
        new OneburgerAchievementType(nameof(BEST_THEMATIC_SHOP), GPGSIds.achievement_best_thematic_burger_shop, string.Empty, false);

    public static readonly OneburgerAchievementType BEST_GOURMET_SHOP =
        new OneburgerAchievementType(nameof(BEST_GOURMET_SHOP), GPGSIds.achievement_best_gourmet_burger_shop, string.Empty, false);

    /// <summary>
    /// All thirteen instances in declaration order. The array must follow them, because static
    /// fields initialize in text order.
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
    /// Returns the Google id passed as the second constructor argument. No platform check is made,
    /// so the result is the same on every platform.
    /// </summary>
    public string GetAchievementId()
    {
        return googleAchievementId;
    }
}
