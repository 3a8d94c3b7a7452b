namespace DBGame
{
    /// <summary>
    /// The slots of a character's body that a body part fills.
    /// </summary>
    public enum BodyPartTypes
    {
        Head,
        Body,
        Legs,
        Upper,
        Lower,
        Fullbody,
    }
}
