/*
 * One XP line of the results screen: its title, the XP awarded and whether it counts as a rank or
 * an XP reward.
 */
namespace UserInterface.BridgeTypes
{
    public struct GameXPReward {
        public string title;
        public int rewardXP;

        public ResultRewardType type;

        public GameXPReward(string title, int rewardXP, ResultRewardType type){
            this.title = title;
            this.rewardXP = rewardXP;
            this.type = type;
        }

    }
}
