/*
 * TotalXPAnim is a MovieClip that accepts GameXPReward values through AddReward and exposes a
 * RewardAdded event. It keeps a readonly result item container, an int count and a stored Action.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;

namespace UserInterface.Menus.Results
{
    public partial class TotalXPAnim : MovieClip, IFastAccess
    {
        public void AddReward(GameXPReward reward)
        {

        }
        public event RewardAddedDelegate RewardAdded;

        private readonly MovieClip _resultItemContainer;
        private int _count;
        private Action _complete;
    }
}
