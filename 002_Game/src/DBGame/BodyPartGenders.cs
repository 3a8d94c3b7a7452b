/*
 * Two body part genders: Male is 0 and Female is 1.
 */
namespace DBGame
{
    public enum BodyPartGenders
    {
        Male,
        Female,
    }
}
