/*
 * Section tab for the athlete customization screen that shows an icon frame and a marker for new
 * items in its category.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Customization
{
    public partial class CustomizationSectionButton : TabButton
    {
        public MovieClip icon;
        public MovieClip label;
        public MovieClip newMarker;

        public void SetIcon(string iconFrame)
        {
            this.icon.gotoAndStop(iconFrame);
        }

        //
        // For new equipement in this category
        //
        public void setNotification(bool isVisible)
        {
            // The marker is hidden by alpha 0, not removed, and is shown again at alpha 1.
            if (isVisible == false)
            {
                newMarker.alpha = 0.0f;
            }
            else
            {
                newMarker.alpha = 1.0f;
            }
        }
    }
}
