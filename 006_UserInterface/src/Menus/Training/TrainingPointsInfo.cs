/*
 * A MovieClip subclass exposing a label text field, a value text field and a background clip, with
 * SetLabels and SetData both taking a pitcher flag.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;

namespace UserInterface.Menus.Training
{
    public partial class TrainingPointsInfo : MovieClip
    {
        public Textfield label;
        public Textfield stat1Value;
        public MovieClip trainingPointsInfoBg;

        /// <summary>
        /// Private flag that starts as false; only this class can change it.
        /// </summary>
        private bool isShowingPitcher;
        public TrainingPointsInfo()
        {

        }

        public void SetLabels(bool isPitcher)
        {
        }

        public void SetData(int data, bool isPitcher)
        {
        }
    }
}
