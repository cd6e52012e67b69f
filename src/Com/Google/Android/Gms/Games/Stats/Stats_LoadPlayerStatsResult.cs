/*
 * A result that, besides its status, yields the loaded player stats.
 */
using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats{
    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result {
        PlayerStats getPlayerStats();
    }
}
