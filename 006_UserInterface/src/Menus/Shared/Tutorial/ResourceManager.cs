using DB;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class ResourceManager
    {
        public T GetResource<T>(FileID atlas)
        {
            return default;
        }

        public static UserInterface.Menus.Shared.Tutorial.ResourceManager Instance { get; set; }
    }
}
