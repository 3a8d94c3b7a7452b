/*
 * Help section for the home-run tutorial, paged with previous and next tab buttons and a
 * page-count text field. It has entry points for setting the language, setting the controller
 * input and jumping to the last page.
 */
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Tutorial;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.Collections;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public class HomeRunHelp : BaseSection
    {
        /// <summary>
        /// Tutorial clip whose pages this section steps through.
        /// </summary>
        public HomeRunTutorial homeRunTutorial;
        public TabButton nextButton;
        public TabButton prevButton;
        public Textfield pageCount;
        public MovieClip title;
        /// <summary>
        /// Stored horizontal positions for the next and previous buttons, one float each.
        /// </summary>
        private float nextButtonX;
        private float prevButtonX;

        [Ixtarex.Aspects.Translate]
        public void SetLanguage()
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetController(ControllerInput controllerInput)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void SetToLastPage()
        {
        }

        [Ixtarex.Aspects.Translate]
        public override void Show()
        {
        }

        [Ixtarex.Aspects.Translate]
        private void SetPage()
        {
        }

        [Ixtarex.Aspects.Translate]
        private void NextPage(object obj)
        {
        }

        [Ixtarex.Aspects.Translate]
        private void PrevPage(object obj)
        {
        }
    }
}
