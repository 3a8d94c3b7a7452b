namespace DBGame
{
    public enum BodyPartGenders
    {
        Male,
        Female,
        MALE = Male,
        FEMALE = Female,
    }
}
