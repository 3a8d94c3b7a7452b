namespace UserInterface.Menus.FTUE
{
    public class PlayerInputManager
    {
        public static object device { get; set; }
    }
}
