/*
 * Main-menu button with icon, new-marker and background clips. SubMenu drives it three ways.
 * PlayAnimation() plays the selected animation when SubMenu's timer picks this button.
 * SetNewMarker shows or hides the marker. The State setter plays the animation named by the state
 * string.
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


namespace UserInterface.Menus.Main
{
    public partial class SubMenuButton : GenericAudioButton, IFastAccess
    {
        public MovieClip icon;
        public MovieClip newMarker;
        public MovieClip backgroundAnimation;
        public MovieClip backgroundAnimation2;
        public MovieClip mainMenuButton;

        public SubMenuButton()
        {
        }

        public void PlayAnimation()
        {
            // The parameterless overload always plays SELECTED_ANIMATION.
            PlayAnimation(SELECTED_ANIMATION);
        }

        public void SetNewMarker(bool active)
        {         


            // Visibility is set either way. The marker animation starts only when the marker is
            // turned on, and hiding it does not stop the animation here.
            newMarker.Visible = active;
            if (active)
            {
                newMarker.PlayAnimation(ANIMATION);
            }
        }

        public void SetData(DescriptionButtonData data)
        {
        }

        public override string State
        {
            set
            {
                // The incoming state string is used directly as an animation name.
                PlayAnimation(value);
            }
        }
    }
}
