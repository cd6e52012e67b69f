namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Numbered from 1, so a default value of 0 matches no member.
    /// </summary>
    public enum EventVisibility
    {
        Hidden = 1,   // names match EventConstants
        Revealed = 2,
    }
}
