// Stand-in for Com.Google.Android.Gms binding types that only the fragments in src/Com/Google/ name (Play services, not rebuilt):
// empty declarations, so that those fragments compile.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public interface PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
