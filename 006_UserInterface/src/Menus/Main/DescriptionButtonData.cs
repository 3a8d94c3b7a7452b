/*
 * A partial struct describing one button: an enabled flag, an icon string, a localized label and
 * description, two object callbacks and a data object.
 */
using System;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Main
{
    public partial struct DescriptionButtonData
    {
        public bool enabled;
        public string icon;
        public LocId label;
        public LocId description;
        public Action<object> action;
        public Action<object> backAction;
        public object data;
    }
}
