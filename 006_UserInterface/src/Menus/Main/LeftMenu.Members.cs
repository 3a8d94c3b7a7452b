/*
 * Adds to the partial LeftMenu show and hide calls, AdaptLeftMenuToDynamicIsland, and a back
 * button. The back button carries an audio id, a bool callback parameter, a y position and an
 * inner button holding the callback and its own audio id.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class LeftMenu
    {
        public void AdaptLeftMenuToDynamicIsland()
        {
        }

        public void Hide(bool value0, bool value1, object uIObjectsOnly)
        {
        }

        public void Show()
        {
        }

        /// <summary>
        /// _backButton has no initializer and is null until assigned.
        /// </summary>
        public LeftMenu.BackButtonData _backButton { get; set; }

        public class BackButtonData
        {
            public object AudioId { get; set; }

            public bool CallbackParam { get; set; }

            public LeftMenu.BackButtonData.ButtonData _button { get; set; }

            public float y { get; set; }

            public class ButtonData
            {
                public void RemoveCallback()
                {
                }

                public object AudioId { get; set; }

                /// <summary>
                /// Callback is typed as Delegate, so invoking it needs DynamicInvoke or a cast to
                /// the concrete delegate type.
                /// </summary>
                public Delegate Callback { get; set; }
            }
        }
    }
}
