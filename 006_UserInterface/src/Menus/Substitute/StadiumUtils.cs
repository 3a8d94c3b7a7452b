namespace UserInterface.Menus.Substitute
{
    public class StadiumUtils
    {
        public static object GetHandednessFrame(object handedness, object substituteMenu)
        {
            return default;
        }
    }
}
