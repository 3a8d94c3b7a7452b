/*
 * Base clip for tappable minimap bases; MiniMap assigns Index so a tap reports which base was hit.
 */
using SharedComponents.UserInterface.Control;

namespace UserInterface.HUD.Bases
{
    public partial class MiniMapBaseButton : SimpleButton
    {
        public int Index;

        public void Init(int index)
        {
            Index = index;
        }

        public void ChangeState(BridgeTypes.MiniMapBaseState newState)
        {
        }
    }
}
