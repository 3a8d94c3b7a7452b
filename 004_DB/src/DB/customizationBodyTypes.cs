namespace DB
{
public enum CustomizationBodyTypes
{
/// <summary>
/// Universal is 0, so each body type here is its AthleteBodyType value plus one.
/// </summary>
Universal,
Male, // matched up to AthleteBodyType
Female, // matched up to AthleteBodyType
FatMale, // matched up to AthleteBodyType
}
}
