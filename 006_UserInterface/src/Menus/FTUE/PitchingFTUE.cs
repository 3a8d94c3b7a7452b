/*
 * Wraps the pitching tutorial with Next and Skip buttons and a "page/max" counter. Show localizes
 * first and then displays the tutorial. The counter and controller text are rebuilt only when
 * SetLanguage runs. Controller input goes to the tutorial with an extra true argument.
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

    public partial class PitchingFTUE : MovieClip, IFastAccess
    {
        public PitchingTutorial pitchingTutorial;
        public TabButton btnNext;
        public TabButton btnSkip;
        public Textfield pageCount;

        public PitchingFTUE()
        {
            // Registers a callback under the "pitchingTutorial" component name that shows the
            // tutorial.
            this.AssignComponent("pitchingTutorial", new Action(() => this.pitchingTutorial.Show()));
        }

        public void Show()
        {
            this.SetLanguage();
            this.pitchingTutorial.Show();
        }

        public void SetController(ControllerInput controllerInput)
        {
            this.pitchingTutorial.SetController(controllerInput, true);
        }

        public void SetLanguage()
        {
            this.btnNext.SetText(this.GetLocalizedText("loc_button_next"));
            this.btnSkip.SetText(this.GetLocalizedText("loc_button_skip"));
            this.pitchingTutorial.SetLanguage();
            this.SetPage();
        }

        private void SetPage()
        {
            PlayerInputManager.device.AddRemoveControllerText();
            // Counter text such as "3/6", from the tutorial's current page and page total.
            this.pageCount.text = this.pitchingTutorial.Page.ToString() + "/" + this.pitchingTutorial.maxPages;
        }
    }
}
