namespace UserInterface.Menus.Options
{
    partial class GameInfo
    {
        public static string ConvertToUpperCase(object value0)
        {
            return default;
        }
    }
}
