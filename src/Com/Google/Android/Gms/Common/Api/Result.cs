/*
 * Base interface for asynchronous results, each exposing a status.
 */
using GooglePlayGames.Native.PInvoke;

namespace Com.Google.Android.Gms.Common.Api {
    public interface Result {
        Status getStatus();
    }


}
