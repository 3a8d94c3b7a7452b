/*
 * Groups the starting pitcher help texts: title, subtitle, bench and description fields, four
 * attribute labels and a swap button. Its layout mirrors BattingOrderMenuTexts, but it has stamina
 * and velocity where that class has power and speed.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class StartingPitcherMenuTexts : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        public Textfield benchTitle;
        public Textfield descriptionTitle;
        public Textfield descriptionMessage;
        /// <summary>
        /// These four attribute fields are declared in a different order from
        /// BattingOrderMenuTexts, which leads with power.
        /// </summary>
        public OrderAttributeText control;
        public OrderAttributeText stamina;
        public OrderAttributeText velocity;
        public OrderAttributeText fielding;
        public SwapButtonText swapButton;

        public void SetLanguage()
        {
        }
    }
}
