namespace UserInterface.Permanent.Freemium
{
    public enum AutoSize
    {
        NONE,
    }
}
