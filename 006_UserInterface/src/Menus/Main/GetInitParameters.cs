/*
 * Holds the untyped UIObjectsOnly value that LeftMenu.Hide takes as its third argument.
 */
namespace UserInterface.Menus.Main
{
    public class GetInitParameters
    {
        public static object UIObjectsOnly { get; set; }
    }
}
