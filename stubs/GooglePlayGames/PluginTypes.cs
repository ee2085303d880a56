// Stand-in for Google Play Games plugin types that only src/GooglePlayGames/ClientImpl.cs names (not rebuilt):
// empty declarations, so that the plugin fragment compiles.
namespace GooglePlayGames
{
    public interface TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration { }
    public enum CommonStatusCodes { }
    public class PlayerStats { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}
