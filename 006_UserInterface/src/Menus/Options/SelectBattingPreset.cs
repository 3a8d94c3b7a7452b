/*
 * SelectBattingPreset is declared as a class without members.
 */
namespace UserInterface.Menus.Options
{
    public class SelectBattingPreset
    {
    }
}
