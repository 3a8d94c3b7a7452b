/*
 * Gives token-based read and write access to EventsMenu's ten fields: the six display components,
 * the bridge and three state fields. GetFastToken turns a FastTokenKey into a number from 1 to 10,
 * with the level in the top byte. SetFastValue and GetFastValue then switch on that number. None
 * of the three methods calls a base class, so unknown keys and nonzero levels are settled here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Shared.Menus;

namespace UserInterface.Menus.Events
{
    public partial class EventsMenu : IFastAccess
    {
        /// <summary>
        /// Filled on first use. The numbers 1 to 10 must stay in step with both switches below, so
        /// adding a field means extending all three places.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Synchronized on a static method locks on the type, so the map is built only once even
        /// under concurrent calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) EventsMenu.__FastAccessMap = new Dictionary<FastTokenKey, int>(10) {
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","background"), 1 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","btnBack"), 2 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","btnStart"), 3 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","eventAnim"), 4 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","bottomBar"), 5 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","eventMessage"), 6 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","_bridge"), 7 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","_fromHomeScreen"), 8 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","_unlocked"), 9 },
            { new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Events.EventsMenu","_unlockTime"), 10 }};
            Int32 result;
            // TryGetValue leaves result at 0 on a miss, so an unknown key yields only the level
            // bits. For example, level 2 gives 2 << 24 = 33554432, with no field part.
            __FastAccessMap.TryGetValue(fastTokenKey, out result);

            result |= (level << 24);
            return result;
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            // Writes at a nonzero level are dropped without an exception.
            if (level != 0) return;
            switch (token)
            {
                case 1:
                    background = (MovieClip)value;
                    break;
                case 2:
                    btnBack = (BackButton)value;
                    break;
                case 3:
                    btnStart = (ConfirmationButton)value;
                    break;
                case 4:
                    eventAnim = (EventAnim)value;
                    break;
                case 5:
                    bottomBar = (MovieClip)value;
                    break;
                case 6:
                    eventMessage = (EventMessage)value;
                    break;
                case 7:
                    _bridge = (MainBridgeComponent)value;
                    break;
                case 8:
                    // This is an unboxing cast: a null or non-bool value throws here, unlike the
                    // reference-type casts above, which accept null.
                    _fromHomeScreen = (Boolean)value;
                    break;
                case 9:
                    _unlocked = (Boolean)value;
                    break;
                case 10:
                    _unlockTime = (TimeSpan)value;
                    break;
                // Unknown tokens at level 0 throw FastAccessException.
                default:
                    throw new FastAccessException(token);
            }
        }
        object IFastAccess.GetFastValue(int token, int level)
        {
            // Stays null for any nonzero level, since no base lookup is made.
            Object result = null;
            if (level == 0)
            {
                switch (token)
                {
                    case 1:
                        result = background;
                        break;
                    case 2:
                        result = btnBack;
                        break;
                    case 3:
                        result = btnStart;
                        break;
                    case 4:
                        result = eventAnim;
                        break;
                    case 5:
                        result = bottomBar;
                        break;
                    case 6:
                        result = eventMessage;
                        break;
                    case 7:
                        result = _bridge;
                        break;
                    case 8:
                        // Boolean and TimeSpan fields are boxed, so the caller gets a copy, not a
                        // live view of the field.
                        result = _fromHomeScreen;
                        break;
                    case 9:
                        result = _unlocked;
                        break;
                    case 10:
                        result = _unlockTime;
                        break;
                    default:
                        throw new FastAccessException(token);
                }
            }

            return result;
        }
    }
}
