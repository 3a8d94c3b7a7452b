/*
 * TrainingRewards is a MovieClip holding a training points title, a reward panel holder and a
 * stored complete Action. It also keeps a dictionary of uint tallies keyed by AthleteCardIconType.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;

namespace UserInterface.Menus.Results
{
    public class TrainingRewards : MovieClip,IFastAccess
    {
        private Action complete;
        private Dictionary<AthleteCardIconType, uint> statTally;
        private readonly TrainingPointsTitle _trainingPointsTitle;

        private readonly MovieClip _rewardPanelHolder;

    }
}
