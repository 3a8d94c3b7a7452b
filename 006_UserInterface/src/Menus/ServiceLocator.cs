/*
 * Offers Get<T> statically and Resolve<T> on the Instance, which starts null.
 */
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

        public static UserInterface.Menus.ServiceLocator Instance { get; set; }
    }
}
