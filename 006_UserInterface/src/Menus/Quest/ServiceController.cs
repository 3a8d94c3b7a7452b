using System;
using System.Collections.Generic;
using DB;
using UserInterface;
using UserInterface.Menus;
using UserInterface.Menus.Quest;

/// <summary>
/// The goal service as the quest hall asks it: the goals and login rewards the bridge holds. No goal server is
/// here, so a request answers at once from what the bridge holds.
/// </summary>
public class ServiceController
{
    /// <summary>The kind of goals the club's goal list holds: the monthly goals.</summary>
    public static GoalTypes GetClubGoalType()
    {
        return GoalTypes.MONTHLY;
    }

    /// <summary>The time until the daily goals reset, at the next local midnight.</summary>
    public static TimeSpan GetTimeLeftForDailyGoals()
    {
        return DateTime.Today.AddDays(1) - DateTime.Now;
    }

    /// <summary>Whether a daily login reward waits to be claimed.</summary>
    public static bool HasDailyLoginReward()
    {
        return DailyLoginRewardWaiting;
    }

    public static bool DailyLoginRewardWaiting { get; set; }

    /// <summary>Asks for the club's data again (nothing to fetch: the bridge holds it).</summary>
    public static void RequestClubData()
    {
    }

    /// <summary>Hands the daily login rewards of the week to the callback.</summary>
    public static void RequestDailyLoginData(Action<object> callback)
    {
        callback?.Invoke(CurrentDailyQuests.Instance);
    }

    /// <summary>Hands the callback the unclaimed goals of that kind, each with its state (COMPLETED once reached).</summary>
    public static void RequestIsMultipleUnclaimedGoalsData(Action<object> callback, GoalTypes type)
    {
        var unclaimed = new List<MultipleUnclaimedGoalsData>();
        MainBridge.ComposerGoalData.GoalManagerData goals = MainBridge.Instance?.composerGoal?.GoalManager;
        if (goals != null)
        {
            foreach (GoalData goal in type == GoalTypes.DAILY ? goals.DailyGoals : goals.ClubGoals)
            {
                if (!goal.IsClaimed)
                    unclaimed.Add(new MultipleUnclaimedGoalsData { state = goal.IsComplete ? Goal.State.COMPLETED : Goal.State.ACTIVE });
            }
        }
        callback?.Invoke(unclaimed);
    }

    /// <summary>Asks for the land's (the game world's) data again (nothing to fetch).</summary>
    public static void RequestLandData(object parameters)
    {
    }
}
