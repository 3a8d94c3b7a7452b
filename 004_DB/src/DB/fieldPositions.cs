namespace DB
{
public enum FieldPositions
{
Pitcher,
Catcher,
FirstBase,
SecondBase,
ThirdBase,
ShortStop,
LeftField,
CenterField,
RightField,
DesignatedHitter,
FirstBaseCoach,
ThirdBaseCoach,
/// <summary>
/// COUNT is 12, the number of positions above it; keep it last.
/// </summary>
COUNT
}
}
