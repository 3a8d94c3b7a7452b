/*
 * Wraps a batting tutorial with Next and Skip buttons and a page counter. Show localizes the
 * buttons and the tutorial before displaying it. The counter text is rebuilt only through
 * SetLanguage, so it shows the page as of the last SetLanguage call. Controller input is passed
 * straight to the tutorial.
 */
#region

using System;
using SharedComponents.UserInterface.Control;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;

#endregion

namespace UserInterface.Menus.FTUE
{

    public partial class BattingFTUE : MovieClip, IFastAccess
    {
        public TabButton btnNext;
        public TabButton btnSkip;
        public BattingTutorial battingTutorial;
        public Textfield pageCount;

        public BattingFTUE()
        {
            // Registers a callback under the "battingTutorial" component name that shows the
            // tutorial.
            this.AssignComponent("battingTutorial", new Action(() => this.battingTutorial.Show()));
        }

        public void SetController(ControllerInput controllerInput)
        {
            this.battingTutorial.SetController(controllerInput);
        }

        public void Show()
        {
            this.SetLanguage();
            this.battingTutorial.Show();
        }

        public void SetLanguage()
        {
            this.btnNext.SetText(this.GetLocalizedText("loc_button_next"));
            this.btnSkip.SetText(this.GetLocalizedText("loc_button_skip"));
            this.battingTutorial.SetLanguage();
            this.SetPage();
        }

        private void SetPage()
        {
            // Refreshes controller-related text before the counter is written.
            PlayerInputManager.device.AddRemoveControllerText();
            // Builds "Page/maxPages"; page 2 of 5 gives "2/5".
            this.pageCount.text = this.battingTutorial.Page.ToString() + "/" + this.battingTutorial.maxPages;
        }
    }
}
