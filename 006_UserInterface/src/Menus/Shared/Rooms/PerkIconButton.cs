/*
 * A sound-playing button that holds a perk icon; its highlight clip is visible only while the
 * button's child state is highlighted or pressed.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class PerkIconButton : GenericAudioButton, IFastAccess
    {
        public MovieClip highlight;
        public PerkIcon icon;
        public MovieClip plusIcon;
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public override string State
        {
            set
            {
                base.State = value;
                // Read after base.State runs, so the check sees the child state the base setter
                // leaves behind.
                highlight.IsVisible = m_CurChildState == kChildState_Highlighted || m_CurChildState == kChildState_Pressed;
            }
        }
    }
}
