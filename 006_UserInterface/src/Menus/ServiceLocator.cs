namespace UserInterface.Menus
{
    public class ServiceLocator
    {
        public static T Get<T>()
        {
            return default;
        }

        public T Resolve<T>()
        {
            return default;
        }

        public static ServiceLocator Instance { get; set; }
    }
}
