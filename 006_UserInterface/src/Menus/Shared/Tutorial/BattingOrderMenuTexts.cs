/*
 * Groups the batting order help texts: title and subtitle fields, four attribute labels, a swap
 * button label, and bench and description fields. All are public fields, so other code can reach
 * them directly as well as through SetLanguage.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class BattingOrderMenuTexts : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        /// <summary>
        /// OrderAttributeText and SwapButtonText also appear in StartingPitcherMenuTexts, which
        /// reuses the control and fielding names.
        /// </summary>
        public OrderAttributeText power;
        public OrderAttributeText control;
        public OrderAttributeText speed;
        public OrderAttributeText fielding;
        public SwapButtonText swapButton;
        public Textfield benchTitle;
        public Textfield descriptionTitle;
        public Textfield descriptionMessage;

        public void SetLanguage()
        {
        }
    }
}
