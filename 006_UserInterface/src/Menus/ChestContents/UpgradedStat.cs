/*
 * Shows one card statistic as an icon frame, a localized title and a formatted value, either alone
 * or with the gain toward a second statistic. The icon jumps to the frame named after the stat
 * type, and the clip's own animation halts at "anim_end".
 */
using BridgeTypes;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using Strings;

namespace UserInterface.Menus.ChestContents
{
    public class UpgradedStat : MovieClip
    {
        public TextStatTitle txtStatTitle;

        public TextStatAmount txtStatAmount;

        public TextUpgradeAmount txtUpgradeAmount;

        public MovieClip icon;

        public UpgradedStat()
        {
            Stop();
            AddFrameScript("anim_end", delegate(MovieClip movie)
            {
                movie.Stop();
            });
        }

        public void SetComparison(CardStatistic firstStat, CardStatistic secondStat)
        {
            icon.GotoAndStop(firstStat.type.ToString());
            txtStatTitle.Text = new LocId(firstStat.title).GetLocalizedString();
            // The gain is the second value minus the first. For example, values 12 and 15 show 12,
            // with a gain of 3 after a "+".
            float gain = secondStat.value - firstStat.value;
            txtStatAmount.Text = GlobalStrings.FormatNumber(firstStat.value, true);
            txtUpgradeAmount.Text = "+" + GlobalStrings.FormatNumber(gain, true);
            txtUpgradeAmount.Visible = true;
        }

        public void SetDetails(CardStatistic firstStat)
        {
            icon.GotoAndStop(firstStat.type.ToString());
            txtStatTitle.Text = new LocId(firstStat.title).GetLocalizedString();
            txtStatAmount.Text = GlobalStrings.FormatNumber(firstStat.value, true);
            // Hides the gain text, so a row last filled by SetComparison shows no leftover upgrade
            // amount.
            txtUpgradeAmount.Visible = false;
        }
    }
}
