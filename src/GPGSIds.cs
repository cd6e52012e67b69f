/// <summary>
/// Holds one compile-time string constant per achievement, so code refers to an achievement
/// identifier by field name rather than repeating its literal. Being const, each value is copied
/// into calling code at build time, so changing one here requires rebuilding every caller.
/// </summary>
public static class GPGSIds
{
    public const string achievement_it_is_back = "ACHIEVEMENT_ID_IT_IS_BACK";
    public const string achievement_up_and_down = "ACHIEVEMENT_ID_UP_AND_DOWN";
    public const string achievement_its_a_trap = "ACHIEVEMENT_ID_ITS_A_TRAP";
    public const string achievement_magnetized = "ACHIEVEMENT_ID_MAGNETIZED";
    public const string achievement_stay_away = "ACHIEVEMENT_ID_STAY_AWAY";
    public const string achievement_teleported = "ACHIEVEMENT_ID_TELEPORTED";
    public const string achievement_take_a_cover = "ACHIEVEMENT_ID_TAKE_A_COVER";
    public const string achievement_the_lost_energy = "ACHIEVEMENT_ID_THE_LOST_ENERGY";
    public const string achievement_blocked = "ACHIEVEMENT_ID_BLOCKED";
    public const string achievement_wakey_wakey = "ACHIEVEMENT_ID_WAKEY_WAKEY";
    public const string achievement_vacuumed = "ACHIEVEMENT_ID_VACUUMED";
}
