/*
 * Internal contract for a games-client implementation: it builds platform configuration and token
 * clients, loads player stats and places popups.
 */
namespace GooglePlayGames
{
    using System;
    using BasicApi;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine;

    /// <summary>
    /// Reports progress toward an id and gives a success flag to the callback.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress,
        Action<bool> callback);

    /// <summary>
    /// The interface for the Native and WebClient.
    /// </summary>
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Stats come back through the callback as a status code and a PlayerStats object, not as a
        /// return value.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClientPtr,
            System.Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);
    }
}
