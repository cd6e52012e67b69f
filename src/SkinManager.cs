using System.Collections.Generic;

public static class SkinManager
{
    // Skin 0 is always unlocked.
    public static List<int> UnlockedSkinsPosition = new List<int> { 0 };
}
