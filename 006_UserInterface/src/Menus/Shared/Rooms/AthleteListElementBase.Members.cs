using System;
using System.Collections.Generic;
using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteListElementBase
    {
        private readonly Dictionary<Action<object>, TouchEventHandler> tapHandlers = new Dictionary<Action<object>, TouchEventHandler>();

        /// <summary>
        /// A tap on the element, handed the element: the lists take one handler for all their elements.
        /// </summary>
        public new event Action<object> TouchTap
        {
            add
            {
                TouchEventHandler handler = (sender, e) => { IsTapped = true; try { value(this); } finally { IsTapped = false; } };
                tapHandlers[value] = handler;
                base.TouchTap += handler;
            }
            remove
            {
                if (tapHandlers.Remove(value, out TouchEventHandler handler))
                    base.TouchTap -= handler;
            }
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
