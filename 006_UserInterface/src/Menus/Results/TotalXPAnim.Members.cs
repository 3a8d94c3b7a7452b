using UserInterface.BridgeTypes;

namespace UserInterface.Menus.Results
{
    partial class TotalXPAnim
    {
        /// <summary>What RewardAdded hands on: the reward that was added.</summary>
        public delegate void RewardAddedDelegate(GameXPReward reward);
    }
}
