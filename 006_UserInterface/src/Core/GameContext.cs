namespace UserInterface.Core
{
    public class GameContext
    {
        public static object GameplayContext { get; set; }
    }
}
