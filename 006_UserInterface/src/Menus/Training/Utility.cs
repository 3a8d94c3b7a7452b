namespace UserInterface.Menus.Training
{
    public class Utility
    {
        public static object GetRange(int progress, int min, int max, int value3, int value4)
        {
            return default;
        }

        public static object LinearTween(int progress, int min, int max, int mIN, object value4)
        {
            return default;
        }
    }
}
