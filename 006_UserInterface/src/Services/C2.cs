namespace UserInterface.Services
{
    public class C2
    {
        public static T Get<T>()
        {
            return default;
        }
    }
}
