namespace UserInterface
{
    public class Singleton
    {
    }

    /// <summary>The one instance of T that the UI shares (made on first use).</summary>
    public class Singleton<T> where T : class, new()
    {
        private static T instance;

        public static T Instance
        {
            get { return instance ?? (instance = new T()); }
        }
    }
}
