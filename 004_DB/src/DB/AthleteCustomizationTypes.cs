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
}
}
