/*
 * Groups the training help texts: title and subtitle fields, an available-training hint, four
 * attribute titles and a confirm button. All are public and set up through SetLanguage.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class TrainingMenuTexts : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        public AvailableTrainingText availableTraining;
        /// <summary>
        /// This class names its four attributes power, contact, speed and fielding, whereas
        /// BattingOrderMenuTexts uses control in place of contact.
        /// </summary>
        public TrainingAttributeTitle power;
        public TrainingAttributeTitle contact;
        public TrainingAttributeTitle speed;
        public TrainingAttributeTitle fielding;
        public HelpConfirmButton confirmButton;

        public void SetLanguage()
        {
        }
    }
}
