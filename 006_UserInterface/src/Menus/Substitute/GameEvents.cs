using Game;

namespace UserInterface.Menus.Substitute
{
    public class GameEvents
    {
        public static GameEvents.GameplayType Gameplay { get; set; }

        public class GameplayType
        {
            public GameEvent AthletesSubstituted { get; set; }
        }
    }
}
