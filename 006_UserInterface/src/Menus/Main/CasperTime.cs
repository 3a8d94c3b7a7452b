namespace UserInterface.Menus.Main
{
    public enum CasperTime
    {
        FRAME_TIME,
    }
}
