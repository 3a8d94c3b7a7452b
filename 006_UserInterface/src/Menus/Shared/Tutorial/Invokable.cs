namespace UserInterface.Menus.Shared.Tutorial
{
    public class Invokable
    {
        public static object Combine(Destroy value0)
        {
            return default;
        }
    }
}
