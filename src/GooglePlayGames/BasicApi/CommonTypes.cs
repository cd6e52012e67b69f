/*
 * Declares the invitation callback delegate and enums for video capture mode, quality level and
 * overlay state. Unknown is -1 in each, outside the range of the other members, and overlay states
 * start at 1 with no zero member.
 */
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);

    public enum VideoCaptureMode
    {
        Unknown = -1,   // names match gmscore's constants.
        File = 0,
        Stream = 1
    }

    public enum VideoQualityLevel
    {
        Unknown = -1,   // names match gmscore's constants.
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3,
    }

    public enum VideoCaptureOverlayState
    {
        Unknown = -1,   // names match gmscore's constants
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }
}
