/*
 * Declares the pause menu's help screen. PauseHelp is a BaseSection with back, next and previous
 * buttons, a title field and a HelpSlide. HelpSlide is a MovieClip that holds batting, pitching
 * and home-run tutorial clips and a page-count field. Both types keep their own HelpSection value,
 * and both accept a ControllerInput.
 */
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;
namespace UserInterface.Menus.Pause
{
    using Ixtarex.Casper.Interaction;
    using Ixtarex.Engine.Library;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using SharedComponents.UserInterface.Control;

    public class PauseHelp : BaseSection
    {
        /// <summary>
        /// Three help topics; HelpSlide.SetSection takes one of them together with a
        /// ControllerInput.
        /// </summary>
        public enum HelpSection
        {
            Pitching,
            Batting,
            HomeRun
        }

        public MatchOptionsBackButton btnBack;
        public NavButton btnNext;
        public NavButton btnPrev;
        public Textfield txtTitle;
        public HelpSlide helpSlide;
        /// <summary>
        /// Typed by PauseMenu's section enum, so it holds a pause-menu section value rather than a
        /// help topic.
        /// </summary>
        public PauseMenu.PauseSections ReturnOption;
        /// <summary>
        /// Floats kept per instance for the next button, the previous button and the title, held
        /// apart from the controls themselves.
        /// </summary>
        private float btnNextX;
        private float btnPrevX;
        private float txtTitleX;
        private HelpSection currentHelpSection;

        /// <summary>
        /// The property has a setter and no getter, so callers can assign a topic but cannot read
        /// it back through this property.
        /// </summary>
        public HelpSection CurrentHelpSection
        {
            set
            { }
        }

        public PauseHelp()
        { }

        public void SetLanguage()
        { }

        public void SetUpButtonActions()
        { }

        public override void Show()
        { }

        public void SetController(ControllerInput controllerInput)
        { }

        /// <summary>
        /// Takes an object argument, unlike HelpSlide.NextSlide and HelpSlide.PrevSlide, which take
        /// none.
        /// </summary>
        private void NextSlide(object obj)
        { }

        private void PrevSlide(object obj)
        { }
    }

    public class HelpSlide : MovieClip
    {
        public BattingTutorial batting;
        public PitchingTutorial pitching;
        public HomeRunTutorial homeRun;
        public Textfield pageCount;
        private PauseHelp.HelpSection currentSection;

        public HelpSlide()
        { }

        public void SetLanguage()
        { }

        public void SetSection(PauseHelp.HelpSection section, ControllerInput controllerInput)
        { }

        public void NextSlide()
        { }

        public void PrevSlide()
        { }

        public void SetController(ControllerInput controllerInput)
        { }

        private void SetPage()
        { }
    }
}
