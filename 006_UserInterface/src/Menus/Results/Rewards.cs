using System.Collections.Generic;
using System.Linq;
using DBMeta;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using UserInterface.BridgeTypes;

namespace UserInterface.Menus.Results
{
    /// <summary>
    /// The rewards of the match on the results screen: a title by the player's rank, the currencies
    /// won in the match and from sponsors, and the chest won; with the chest slots full, the chest
    /// is not shown and a note says so.
    /// </summary>
    public class Rewards : MovieClip
    {
        public RewardTitle title;
        public ChestBot chestBot;
        public Textfield rewardsText;

        private readonly TextBox _rewards;

        private List<MatchReward> _matchRewards = new List<MatchReward>();
        private List<MatchReward> _sponsorRewards = new List<MatchReward>();
        private RewardChest _chest;
        private bool _chestSlotsFull;

        public Rewards()
        {
            _rewards = new TextBox(rewardsText);
        }

        public void SetLanguage()
        {
            chestBot.fullText.Text = Strings.Menus.ResultsChestSlotsFull.GetLocalizedString();
            // One line a reward: the match's, then the sponsors'.
            _rewards.Text = string.Join("\n", _matchRewards.Concat(_sponsorRewards)
                .Select(r => r.type + " " + Strings.GlobalStrings.FormatNumber(r.quantity)));
        }

        public void SetData(List<MatchReward> matchRewards, List<MatchReward> sponsorRewards, RewardChest chest, bool chestSlotsFull, int playerRank)
        {
            _matchRewards = matchRewards ?? new List<MatchReward>();
            _sponsorRewards = sponsorRewards ?? new List<MatchReward>();
            _chest = chest;
            _chestSlotsFull = chestSlotsFull;

            title.SetTitleFromRank(playerRank);
            chestBot.Visible = _chest != null || _chestSlotsFull;
            chestBot.fullText.Visible = _chestSlotsFull;
            SetLanguage();
        }

        public void Show()
        {
            title.Start();
            if (_chest != null && !_chestSlotsFull)
            {
                chestBot.StartAnimation();
            }
        }
    }
}
