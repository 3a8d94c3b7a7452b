/*
 * Declares two confirmation dialogs for the pause menu, RestartCheck and QuitCheck. Each is a
 * BaseSection with a message field, an accept button and a refuse button. Each exposes one event
 * through explicit add and remove accessors and a public Press method. Each also has a private
 * QuitGame handler that takes an object. Only QuitCheck holds a ReturnOption of PauseMenu's
 * section type.
 */
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
namespace UserInterface.Menus.Pause
{
    using Game;
    using Ixtarex;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.Library;
    using Ixtarex.Engine.Math;
    using Ixtarex.Engine.UI;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.StringExtensions;
    using Ixtarex.Util;
    using Newtonsoft.Json;
    using SharedComponents;
    using SharedComponents.UserInterface.Control;
    using Interaction = Ixtarex.Casper.Interaction;

    public class RestartCheck : BaseSection
    {
        /// <summary>
        /// Each dialog declares its own parameterless delegate type, so this type,
        /// QuitCheck.QuitPressedDelegate and PauseOptions.QuitPressedDelegate are distinct. A
        /// method group converts to any of them, but an instance of one does not convert to
        /// another.
        /// </summary>
        public delegate void RestartPressedDelegate();
        public Textfield messageText;
        public TabButton acceptButton;
        public TabButton refuseButton;
        private RestartPressedDelegate restartPressed;

        public RestartCheck()
        { }

        public void PressRestart()
        { }

        /// <summary>
        /// Subscribing and unsubscribing both run these explicit accessor bodies.
        /// </summary>
        public event RestartPressedDelegate RestartPressed
        {
            add
            { }
            remove
            { }
        }

        public void SetLanguage()
        { }

        public void SetUpButtonActions()
        { }

        private void QuitGame(object obj)
        { }
    }
    
    public class QuitCheck : BaseSection
    {
        public delegate void QuitPressedDelegate();
        public Textfield messageText;
        public TabButton acceptButton;
        public TabButton refuseButton;
        /// <summary>
        /// Typed by PauseMenu's section enum, like the ReturnOption fields in PauseHelp and
        /// PauseSettings.
        /// </summary>
        public PauseMenu.PauseSections ReturnOption;
        private QuitPressedDelegate quitPressed;

        public QuitCheck()
        { }

        public void PressQuit()
        { }

        public event QuitPressedDelegate QuitPressed
        {
            add
            { }
            remove
            { }
        }

        public void SetLanguage()
        { }

        public void SetUpButtonActions()
        { }

        private void QuitGame(object obj)
        { }
    }
}
