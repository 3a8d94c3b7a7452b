namespace UserInterface.Core
{
    public class GameContext
    {
        public static GameContext.GameplayContextType GameplayContext { get; set; }

        public class GameplayContextType
        {
            public bool IsThisLastMatch()
            {
                return default;
            }
        }
    }
}
