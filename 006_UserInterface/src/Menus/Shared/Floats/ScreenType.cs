/*
 * Holds a single static object, Main, which is null until assigned.
 */
namespace UserInterface.Menus.Shared.Floats
{
    public class ScreenType
    {
        public static object Main { get; set; }
    }
}
