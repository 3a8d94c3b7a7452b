/*
 * Same pattern for the career tutorial: Next and Skip buttons, a page counter, and a tutorial that
 * Show localizes first and then displays. This panel has no controller setup and does not refresh
 * controller text.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;

namespace UserInterface.Menus.FTUE
{
    public partial class CareerFTUE : MovieClip, IFastAccess
    {
        public TabButton btnNext;
        public TabButton btnSkip;
        public CareerTutorial careerTutorial;
        public Textfield pageCount;

        public CareerFTUE()
        {
            AssignComponent("careerTutorial", () => careerTutorial.Show());
        }

        public void Show()
        {
            SetLanguage();
            careerTutorial.Show();
        }

        public void SetLanguage()
        {
            btnNext.SetText(GetLocalizedText("loc_button_next"));
            btnSkip.SetText(GetLocalizedText("loc_button_skip"));

            careerTutorial.SetLanguage();
            SetPage();
        }

        private void SetPage()
        {
            // Counter reads "Page/maxPages", e.g. "1/4", and changes only when SetLanguage runs.
            pageCount.text = careerTutorial.Page + "/" + careerTutorial.maxPages;
        }
    }
}
