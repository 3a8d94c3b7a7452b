/*
 * Shows a league level as a number and a progress fraction, and hands its LeagueProgress bar to
 * the LevelProgressBar base through ProgressBar. The base calls SetLevel and SetProgress to fill
 * the two text boxes.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class LeagueLevel : LevelProgressBar, IFastAccess
    {
        public Textfield levelValue;
        public Textfield levelProgress;
        public LeagueProgress progressBar;
        private readonly TextBox _levelValue;
        private readonly TextBox _levelProgress;

        public LeagueLevel()
        {
            // Hands the bar to the base class, which drives it alongside the SetLevel and
            // SetProgress calls.
            ProgressBar = progressBar;
            _levelValue = new TextBox(levelValue);
            // The fraction box fits its width to the text on a single line, so its size changes
            // with the text length.
            _levelProgress = new TextBox(levelProgress, new TextBox.Format
            {
                WidthAdjustment = TextBox.AdjustmentType.FitToText,
                Multiline = false
            });
        }

        protected override void SetLevel(int level)
        {
            _levelValue.Text = Strings.GlobalStrings.FormatNumber(level);
        }

        protected override void SetProgress(int minimum, int maximum, int progress)
        {
            // The minimum is ignored here. For example, a progress of 3 with a maximum of 10 is
            // shown as the fraction of 3 over 10.
            _levelProgress.Text = Strings.GlobalStrings.FormatFraction(progress, maximum, false);
        }
    }
}
