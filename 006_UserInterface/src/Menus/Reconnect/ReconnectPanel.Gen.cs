/*
 * A BaseSection subclass with public fields for a quit NavButton, title and description text
 * fields, and a ReconnectCountdown. It raises a parameterless QuitPressed event and has methods to
 * press quit, set language, set up button actions and show.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Casper;
using Game;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.Reconnect
{
    public class ReconnectPanel:BaseSection,IFastAccess
    {
        /// <summary>
        /// Because add and remove are written out, += and -= on QuitPressed run these two bodies
        /// and do not update the quitPressed field by themselves.
        /// </summary>
        public event QuitPressedDelegate QuitPressed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }
        QuitPressedDelegate quitPressed;
        public NavButton btnQuit;
        public Textfield txtTitle;
        public Textfield txtDesc;
        public ReconnectCountdown countdown;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressQuit() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUpButtonActions() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Show() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void QuitGame(object obj) { }
        public ReconnectPanel() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnQuitPressed() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Nested, so outside code names it ReconnectPanel.QuitPressedDelegate; with no parameters
        /// and no return value, subscribers receive no data about the press.
        /// </summary>
        public delegate void QuitPressedDelegate();
    }
}
