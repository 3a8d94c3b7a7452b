/*
 * Shows a chest title twice, once in a static clip and once in an animated clip. Each copy goes
 * through a LocalizedTextBox built on that clip's "textfield" child. SetText writes the same
 * localized string to both boxes and then tints the whole clip according to the placement type.
 */
namespace UserInterface.Menus.ChestInfo
{
    using Ixtarex.Casper.Utility;
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using SharedComponents.Localization;
    using SharedComponents.UserInterface.Text;
    using UserInterface.Core;
    using DBMeta;

    public class ChestTitleAnim : MovieClip
    {
        public MovieClip chestTitleText;
        public MovieClip chestTitleTextAnim;
        private readonly LocalizedTextBox _chestTitleText;
        private readonly LocalizedTextBox _chestTitleTextAnim;

        public ChestTitleAnim()
        {
            // Needs chestTitleText and chestTitleTextAnim to be assigned by the time the
            // constructor body runs, since both are dereferenced here.
            _chestTitleText = new LocalizedTextBox((chestTitleText.GetChildByName("textfield") as Textfield), null);
            _chestTitleTextAnim = new LocalizedTextBox((chestTitleTextAnim.GetChildByName("textfield") as Textfield), null);
        }

        public void SetText(LocId value, BattlePlacementType type)

        {
            _chestTitleText.Text = value.GetLocalizedString();
            _chestTitleTextAnim.Text = value.GetLocalizedString();
            SetChestTextColor(type);
        }

        private void SetChestTextColor(BattlePlacementType type)
        {
            // WINNER, TOPTENRANK and TOPHALFRANK each take a Registry color at amount 1. Any other
            // type calls SetTint with color 0 and amount 0.
            switch (type)
            {
                case BattlePlacementType.WINNER:
                    ColorFilters.SetTint(this, Registry.WinnerColor, 1f);
                    break;
                case BattlePlacementType.TOPTENRANK:
                    ColorFilters.SetTint(this, Registry.TopTenColor, 1f);
                    break;
                case BattlePlacementType.TOPHALFRANK:
                    ColorFilters.SetTint(this, Registry.TopHalfColor, 1f);
                    break;
                default:
                    ColorFilters.SetTint(this, 0, 0);
                    break;
            }
        }
    }
}
