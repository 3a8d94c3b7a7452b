/*
 * Athlete body types: Male 0, Female 1, FatMale 2.
 */
namespace DB
{
public enum AthleteBodyType
{
Male,

Female,

FatMale,
}
}
