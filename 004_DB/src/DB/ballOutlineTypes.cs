namespace DB
{
/// <summary>
/// Because None is 0, default-initialised fields already read as None.
/// </summary>
public enum BallOutlineTypes
{
// NOTE! Always keep this value as first option in ball tables so that first option is always none.
None,
Black,
PitchColor,
BlackAndPitchColor,
}
}
