namespace DB
{
/// <summary>
/// Starting at 1 leaves 0 unnamed, so an unset field holds no valid expertise.
/// </summary>
public enum HomeRunDerbyExpertise
{
// NOTE: We don't allow 'None' because this enum is also being used the shared slant multiplier.
// NOTE #2: The enum values match the names of the shared slant multipliers. If you changes any of them here, then be sure to also change
// the coding in 'HomeRunDerbyExpertise_ShredSlant'
Beginner = 1,
Advanced = 2,
Pro = 3,
}
}
