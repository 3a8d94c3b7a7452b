/*
 * Main-menu tips button with a text field, a new marker and a bubble clip. Show and Hide drive
 * visibility, with Hide finishing in CompleteHideAnimation. The button, text and marker references
 * are readonly. BtnTips gives callers the button without letting them replace it.
 */
using Ixtarex.Engine.LocIds;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Goals;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Main
{
    public partial class TipsButtonContainer : MovieClip, IFastAccess
    {
        public MovieClip bubble;

        /// <summary>
        /// readonly fields can be assigned only in the constructor, so these references stay fixed
        /// for the container's life.
        /// </summary>
        readonly TabButton _btnTips;
        readonly Textfield _tipsText;
        readonly MovieClip _newMarker;

        /// <summary>
        /// Expression-bodied getter with no setter, returning the readonly field.
        /// </summary>
        public TabButton BtnTips => _btnTips;

        public TipsButtonContainer()
        {
        }

        public void ShowNewMarker(bool show)
        {
            // Unlike SubMenuButton.SetNewMarker, this only toggles visibility and starts no
            // animation.
            _newMarker.Visible = show;
        }

        public void Show()
        {
        }

        public void Hide()
        {
            PlayAnimation(HIDE_ANIMATION, (movie) =>
            {
                CompleteHideAnimation(movie);
            });
        }

        public void SetLanguage()
        {
        }

        private void CompleteHideAnimation(MovieClip movie)
        {
        }

    }
}
