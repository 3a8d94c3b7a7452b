/*
 * Declares the substitute menu's calls for changing menus, selecting options, wiring panel buttons
 * and reacting to option changes, plus the previous menu's data and mode. GetEventHandlers
 * collects the menu's own touch listeners for one event, each wrapped so it can be added to
 * another clip.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.Substitute
{
    partial class SubstituteMenu
    {
        public void ChangeMenuTo(object valueValue, object previousMenuData)
        {
        }

        /// <summary>The menu's own handlers of a touch event (named as the event: "TouchTap"), each ready to be
        /// added to another clip's event.</summary>
        public List<object> GetEventHandlers(TouchEventArgs touchEvent, string eventName)
        {
            // Only "TouchTap" is renamed, to TouchEventArgs.TAP; any other name is looked up
            // unchanged.
            var type = eventName == "TouchTap" ? TouchEventArgs.TAP : eventName;
            var handlers = new List<object>();
            // Each listener that is a TouchEventHandler gets its own EventArgsDelegate; others are
            // skipped, so the list can be shorter than the listeners, or empty.
            foreach (var handler in GetEventListeners(type))
                if (handler is TouchEventHandler touchHandler)
                    handlers.Add(new EventArgsDelegate(touchHandler));
            return handlers;
        }

        public void SelectOption(int index)
        {
        }

        public void SetUpButtonActions(SubstitutePanel value0, int n)
        {
        }

        public void SubstitutionOptionChanged(int value0, bool value1, bool value2, bool value3)
        {
        }

        public object previousMenuData { get; set; }

        public SubstituteMenu.PreviousMenuModeData previousMenuMode { get; set; }

        public class PreviousMenuModeData
        {
            public object Value { get; set; }
        }
    }
}
