namespace UserInterface.Menus
{
    public static partial class Service
    {
        /// <summary>The screens, in the form the save menu asks for them (Service.Instance.GetScreen&lt;T&gt;()).</summary>
        public static Game.Service Instance
        {
            get { return Game.Service.Instance; }
        }
    }
}

namespace Game
{
    /// <summary>The screens' service the save menu names (Game.Service): the menus' services by type.</summary>
    public class Service
    {
        public static Service Instance { get; } = new Service();

        /// <summary>The screen of that type: the one registered, else one made on first use.</summary>
        public T GetScreen<T>()
        {
            return UserInterface.Menus.Service.Get<T>();
        }
    }
}
