/*
 * Holds one daily login reward, with its id, type, quantity, customization element and its claimed
 * and locked flags. A reward is built empty or from a saved LoginReward. Claim raises
 * OnRewardClaimed with a RewardEventArgs that carries the reward. SetDailyLoginStatus marks the
 * reward both claimed and locked.
 */
using System;
using DB;

// DailyReward and RewardEventArgs, moved here from DailyLoginManagerComponent.cs (out of the build): GoalData's
// DailyRewardData is built from a DailyReward.
namespace Game
{
    public class DailyReward
    {
        public int id;
        public DB.GoalRewardTypes type;
        public int quantity;
        public DB.AthleteCustomizationElement.ID customName; //for customiziation

        private EventHandler<RewardEventArgs> OnRewardClaimedHandler;
        public event EventHandler<RewardEventArgs> OnRewardClaimed
        {
            // Subscribers are kept in the private delegate so that Claim can test it for null and
            // invoke it.
            add { OnRewardClaimedHandler += value; }
            remove { OnRewardClaimedHandler -= value; }
        }

        public delegate void DailyRewardStatusChangedDelegate();

        public bool m_claimed = false;
        public bool m_locked = true;

        public DailyReward()
        {
        }

        public DailyReward(RewardDetails.LoginReward rewardSaved)
        {
            id = rewardSaved.id;
            type = rewardSaved.type;
            quantity = rewardSaved.quantity;
            // A saved reward with claimAgain false counts as claimed, and one with claimAgain true
            // does not.
            m_claimed = rewardSaved.claimAgain == false;
            m_locked = rewardSaved.locked;
            customName = rewardSaved.customName;
        }

        public void Claim(ProfileManagerComponent profile, DB.Database database)
        {
            RewardEventArgs rArgs = new RewardEventArgs(this);
            // With no subscriber, Claim raises nothing.
            if (OnRewardClaimedHandler != null)
                OnRewardClaimedHandler(this, rArgs);

        }

        public void SetDailyLoginStatus()
        {
            m_claimed = true;
            m_locked = true;
        }
    }

    public class RewardEventArgs : EventArgs
    {
        DailyReward m_reward;

        public RewardEventArgs(DailyReward d)
        {
            reward = d;
        }

        public DailyReward reward
        {
            set { m_reward = value; }
        }
    }
}
