/*
 * Maps EventAnim's three child fields to integer tokens and reads or writes them by token.
 * GetFastToken turns a FastTokenKey into a field number with the level in the top byte. Keys not
 * found here go to MovieClip's static lookup with level + 1. SetFastValue and GetFastValue handle
 * level 0 themselves and pass any other level to base methods with level - 1, undoing one step of
 * that count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.Events
{
    public partial class EventAnim : IFastAccess
    {
        /// <summary>
        /// Built on the first GetFastToken call and shared by all EventAnim instances; the values 1
        /// to 3 must match the case labels in SetFastValue and GetFastValue.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Synchronized on a static method locks on the type, so two threads can't both build the
        /// map.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) EventAnim.__FastAccessMap = new Dictionary<FastTokenKey, int>(3) {
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventAnim","txtTextSmall"), 1 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventAnim","txtTextLarge"), 2 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventAnim","timer"), 3 }};
            Int32 result;
            // A hit packs the level into bits 24 and up: txtTextLarge (2) at level 1 gives 2 | 1
            // << 24 = 16777218. A miss returns whatever the MovieClip lookup gives for level + 1,
            // with no level added here.
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out result)) result = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1); else
            result |= level << 24;
            return result;
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            // Level 0 means the field belongs to EventAnim itself; any other level is passed one
            // step toward the base class with the level reduced by one.
            if (level != 0) base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
            else
            {
                switch (token)
                {
                    case 1:
                        // A value of another type throws InvalidCastException; null is accepted.
                        txtTextSmall = (TitleSmall)value;
                        break;
                    case 2:
                        txtTextLarge = (TitleLarge)value;
                        break;
                    case 3:
                        timer = (TimeText)value;
                        break;
                    // Tokens outside 1 to 3 at level 0 are rejected.
                    default:
                        throw new FastAccessException(token);
                }
            }
        }
        object IFastAccess.GetFastValue(int token, int level)
        {
            Object result;
            if (level != 0) result = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
            else
            {
                result = null;
                switch (token)
                {
                    case 1:
                        result = txtTextSmall;
                        break;
                    case 2:
                        result = txtTextLarge;
                        break;
                    case 3:
                        result = timer;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
            }

            return result;
        }
    }
}
