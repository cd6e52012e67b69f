/*
 * Declares a progress-report delegate and the internal interface a platform client supplies: popup
 * gravity, platform configuration from client settings, token client creation, and player stats
 * delivered through a callback.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
    delegate void ReportProgress(string id, double progress,Action<bool> callback);

    internal interface IClientImpl {
        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);
        TokenClient CreateTokenClient(bool reset);
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
