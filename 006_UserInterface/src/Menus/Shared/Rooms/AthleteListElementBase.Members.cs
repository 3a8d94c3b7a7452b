using System;
using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteListElementBase
    {
        /// <summary>
        /// A tap on the element, handed the element: the lists take one handler for all their elements.
        /// </summary>
        public new event Action<object> TouchTap
        {
            add { AddTapListener(value, (sender, e) => { IsTapped = true; try { value(this); } finally { IsTapped = false; } }); }
            remove { RemoveTapListener(value); }
        }

        public void DoTouchTap(TouchEventArgs value0)
        {
        }

        public bool IsEnabled()
        {
            return Enabled;
        }

        public void SetData(AthleteListElementData data)
        {
        }

        public void SetData(FieldPositions fieldPosition, int index)
        {
        }

        /// <summary>True while a tap on the element is handed on.</summary>
        public bool IsTapped { get; set; }
    }
}
