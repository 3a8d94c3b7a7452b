/*
 * Declares the pause options section, a BaseSection with settings, help, quit and tips tab
 * buttons, a back button and a title. It exposes QuitPressed and TipsPressed as events with
 * explicit add and remove accessors, next to the private quitPressed and tipsPressed delegate
 * fields. Public PressQuit and PressTips sit alongside the private QuitGame and ShowTips handlers.
 */
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
namespace UserInterface.Menus.Pause
{
    using Interaction = Ixtarex.Casper.Interaction;
    using Ixtarex.Engine.Library;
    using Ixtarex.Engine.UI.Flash.Text;

    public class PauseOptions : BaseSection
    {
        public delegate void QuitPressedDelegate();
        public delegate void TipsPressedDelegate();

        private QuitPressedDelegate quitPressed;
        private TipsPressedDelegate tipsPressed;
        public TabButton btnSettings;
        public TabButton btnHelp;
        public TabButton btnQuit;
        public TabButton btnTips;
        public MatchOptionsBackButton btnBack;
        public Textfield txtTitle;

        public PauseOptions()
        { }

        public void PressQuit()
        { }

        /// <summary>
        /// Explicit accessors mean every += and -= on this event runs the add and remove bodies
        /// instead of a compiler-generated backing field.
        /// </summary>
        public event QuitPressedDelegate QuitPressed
        {
            add
            { }
            remove
            { }
        }

        public void PressTips()
        { }

        public event TipsPressedDelegate TipsPressed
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

        public override void Show()
        { }

        /// <summary>
        /// The private handlers take an object argument, while the public Press methods take none.
        /// </summary>
        private void ShowTips(object obj)
        { }

        private void QuitGame(object obj)
        { }
    }
}
