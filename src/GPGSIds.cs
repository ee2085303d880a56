/// <summary>
/// Achievement identifiers kept as string constants in one static class. Because they are const, C#
/// copies each value into every place that uses it at compile time, so changing one means
/// rebuilding the code that refers to it.
/// </summary>
public static class GPGSIds
{
    public const string achievement_addict = "YOUR_ACHIEVEMENT_ID_ADDICT";
    public const string achievement_thematic_burger_shop = "YOUR_ACHIEVEMENT_ID_THEMATIC_BURGER_SHOP";
    public const string achievement_best_gourmet_burger_shop = "YOUR_ACHIEVEMENT_ID_BEST_GOURMET_BURGER_SHOP";
    public const string achievement_worker = "YOUR_ACHIEVEMENT_ID_WORKER";
    public const string achievement_businessman = "YOUR_ACHIEVEMENT_ID_BUSINESSMAN";
    public const string achievement_500_days_overall = "YOUR_ACHIEVEMENT_ID_500_DAYS_OVERALL";
    public const string achievement_workaholic = "YOUR_ACHIEVEMENT_ID_WORKAHOLIC";
    /// <summary>
    /// The two order-count achievements are told apart only by the threshold in their names, here
    /// 50 and there 500.
    /// </summary>
    public const string achievement_50_orders_overall = "YOUR_ACHIEVEMENT_ID_50_ORDERS_OVERALL";
    public const string achievement_500_orders_overall = "YOUR_ACHIEVEMENT_ID_500_ORDERS_OVERALL";
    public const string achievement_best_thematic_burger_shop = "YOUR_ACHIEVEMENT_ID_BEST_THEMATIC_BURGER_SHOP";
    public const string achievement_best_small_burger_shop = "YOUR_ACHIEVEMENT_ID_BEST_SMALL_BURGER_SHOP";
    /// <summary>
    /// The 100-day and 500-day achievements are separate constants, each with its own identifier.
    /// </summary>
    public const string achievement_100_days_overall = "YOUR_ACHIEVEMENT_ID_100_DAYS_OVERALL";
    public const string achievement_gourmet_burger_shop = "YOUR_ACHIEVEMENT_ID_GOURMET_BURGER_SHOP";
}
