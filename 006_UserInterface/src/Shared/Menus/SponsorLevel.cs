/*
 * Shows a sponsor level as a fixed label and a number, and hands its SponsorProgress bar to the
 * LevelProgressBar base. The base class calls SetLevel and SetLanguage. SetProgress adds no text
 * here, so progress appears only through the bar.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debug;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class SponsorLevel : LevelProgressBar, IFastAccess
    {
        public Textfield levelValue;
        public Textfield levelLabel;
        public SponsorProgress progressBar;
        private readonly TextBox _levelValue;
        private readonly TextBox _levelLabel;

        public SponsorLevel()
        {
            ProgressBar = progressBar;
            // The value box fits its width to the number on one line, so larger levels widen it.
            _levelValue = new TextBox(levelValue, new TextBox.Format
            {
                WidthAdjustment = TextBox.AdjustmentType.FitToText,
                Multiline = false
            });
            _levelLabel = new TextBox(levelLabel);
        }

        public override void SetLanguage()
        {
            base.SetLanguage();
            // The label is assigned after the base class runs, and it is the literal "LV" for
            // every language, not looked up in the string tables.
            _levelLabel.Text = "LV";
        }

        protected override void SetLevel(int level)
        {
            _levelValue.Text = Strings.GlobalStrings.FormatNumber(level);
        }

        protected override void SetProgress(int minimum, int maximum, int progress)
        {
        }
    }
}
