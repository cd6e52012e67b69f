using GooglePlayGames.BasicApi.Multiplayer;

/// Represents the gravity using the same values as 
/// org.Android.toolbox.view.Gravity to corrispond with apis that use those
/// values.
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Values combine as bits. For example, TOP | CENTER_HORIZONTAL gives 49.
    /// </summary>
    public enum Gravity
    {
        TOP = 48,  
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1   // names match Android.Gravity constants
    }
}
