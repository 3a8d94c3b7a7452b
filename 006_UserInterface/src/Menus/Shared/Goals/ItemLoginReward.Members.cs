using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Goals
{
    partial class ItemLoginReward
    {
        /// <summary>Titles the slot with the text of the day's key (e.g. "DAY_0").</summary>
        public void setDayText(string key)
        {
            setTitle(new LocId(key).GetLocalizedString().Text);
        }

        public void setRewardIcon(string path)
        {
            dailyLoginReward.setRewardIcon(path);
        }

        public void setRewardValue(int value)
        {
            dailyLoginReward.setRewardValue(value);
        }

        /// <summary>The day of the slot, from 0.</summary>
        public int id { get; set; }
    }
}
