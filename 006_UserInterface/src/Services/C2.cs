namespace UserInterface.Services
{
    /// <summary>The menus' services under another name (UserInterface.Menus.Service).</summary>
    public class C2
    {
        public static T Get<T>()
        {
            return UserInterface.Menus.Service.Get<T>();
        }
    }
}
