/*
 * Gives InfoText show and hide calls and a lookup that turns a LocId into its localized text.
 */
namespace UserInterface.Menus.HomeRun
{
    partial class InfoText
    {
        public string GetLocalizedText(Ixtarex.Engine.LocId id)
        {
            return id.GetLocalizedString().Text;
        }

        public void HideNoAnimation()
        {
        }

        public void Show()
        {
        }
    }
}
