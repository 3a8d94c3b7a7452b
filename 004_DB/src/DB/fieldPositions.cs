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
COUNT,
/// <summary>
/// Group positions, which have codes of their own, and the names other callers give the positions above.
/// </summary>
Infielders,
InfieldersOutfield,
Count = COUNT,
P = Pitcher,
FirstBaseman = FirstBase,
IB = FirstBase,
SecondBaseman = SecondBase,
ThirdBaseman = ThirdBase,
Shortstop = ShortStop,
LeftFielder = LeftField,
LF = LeftField,
CenterFielder = CenterField,
CF = CenterField,
RightFielder = RightField,
RF = RightField,
IF = Infielders
}
}
