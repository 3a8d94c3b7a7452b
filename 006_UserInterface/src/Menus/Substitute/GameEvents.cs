namespace UserInterface.Menus.Substitute
{
    public class GameEvents
    {
        public static object Gameplay { get; set; }
    }
}
