// Stands in for the Google Play Games plugin (the sign-in and achievements service). Plain
// stand-in: PlayGamesPlatform is the engine stand-in's local social platform (sign-in succeeds,
// reported achievements are kept, ShowAchievementsUI prints them). The other types are the ones
// the plugin files in src/GooglePlayGames and src/Com name; nothing uses their members, so they
// are empty.
namespace GooglePlayGames
{
    public class PlayGamesPlatform : UnityEngine.SocialPlatforms.Local
    {
        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = UnityEngine.Social.Active as PlayGamesPlatform;
            if (platform == null)
            {
                platform = new PlayGamesPlatform();
                UnityEngine.Social.Active = platform;
            }
            return platform;
        }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.OurUtils
{
    public class TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration { }
    public class CommonStatusCodes { }
    public class PlayerStats { }
    public class ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
