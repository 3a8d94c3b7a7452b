namespace DB
{
// This must be kept updated in NamingConvention.cs in the NamingConvention enum (AthleteCustomization types are the first 10 values in that enum starting with 1000).
public enum AthleteCustomizationTypes
{
/// <summary>
/// PantStyle through Uniform are 0 to 8, so None (9) counts them.
/// </summary>
PantStyle,
CompressionSleeve,
Shoes,
Mitt,
EyeBlack,
Bats,
Helmets,
Gloves,
Uniform,
None, // NOTE! Always keep this value as last option so that the number of enum options stays correct.
// The sections of the career customization menu (MenuPlus): not element types, so after None.
BATTING_T, FACE, FUNCTIONAL_APPEARANCE, HAIR, HEADWEAR,
// The names AthleteCardData gives the element types above.
Helmet = Helmets, Sleeves = CompressionSleeve, BaseballGlove = Gloves, Mitts = Mitt, Bat = Bats, Pants = PantStyle, Footwear = Shoes,
}
}
