/*
 * Animated menu button with an icon, two background animation clips, a main-menu button clip and a
 * new-marker flag. It is filled through SetData and driven by PlayAnimation and a write-only State
 * setter.
 */
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Core;
using SharedComponents;
using UserInterface.Menus.Main;
using Ixtarex.Engine.UI.Flash.Geom;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public partial class StartMenuButton : GenericAudioButton
    {
        public MovieClip icon;
        public MovieClip backgroundAnimation;
        public MovieClip backgroundAnimation2;
        public MovieClip mainMenuButton;
        public bool ShowNewMarker;

        [Ixtarex.Aspects.Translate]
        public void PlayAnimation()
        {
        }

        public void SetData(DescriptionButtonData data)
        {
        }

        /// <summary>
        /// Only the setter is overridden; reads use the inherited getter.
        /// </summary>
        public override string State
        {
            [Ixtarex.Aspects.Translate]
            set
            {
            }
        }
    }
}
