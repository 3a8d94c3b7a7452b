namespace UserInterface.Utils
{
    public enum HUDIndex
    {
        MAIN,
    }
}
