using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteListElementBase
    {
        public void DoTouchTap(TouchEventArgs value0)
        {
        }

        public bool IsEnabled()
        {
            return default;
        }

        public void SetData(AthleteListElementData data)
        {
        }

        public void SetData(FieldPositions fieldPosition, int index)
        {
        }

        public bool IsTapped { get; set; }
    }
}
