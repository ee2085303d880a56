namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Enum representing whether we should read from cache or not.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Return cached data if possible, down load data
        /// if not.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Fetch data from storage and return, without returning
        /// cached data.
        /// </summary>
        ReadNetworkOnly,
    }
}
