/*
 * Gives SaveTabButton a settable gender value typed as object.
 */
namespace UserInterface.Menus.Options
{
    partial class SaveTabButton
    {
        public object gender { get; set; }
    }
}
