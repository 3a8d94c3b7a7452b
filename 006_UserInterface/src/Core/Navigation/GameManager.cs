namespace UserInterface.Core.Navigation
{
    public class GameManager
    {
        public int GetLevelRank2(object database, int levelValue)
        {
            return default;
        }

        public object Career { get; set; }

        public static GameManager Instance { get; set; }

        public object Team { get; set; }
    }
}
