/*
 * Epic-rarity card animation; all its behaviour comes from BaseAnim.
 */
namespace UserInterface.Menus.ChestContents
{
    public class EpicAnim : BaseAnim
    {

    }
}
