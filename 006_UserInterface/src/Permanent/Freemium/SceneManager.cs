namespace UserInterface.Permanent.Freemium
{
    public class SceneManager
    {
        public static SceneManager.GetActiveSceneResult GetActiveScene()
        {
            return default;
        }

        public class GetActiveSceneResult
        {
            public object buildIndex { get; set; }
        }
    }
}
