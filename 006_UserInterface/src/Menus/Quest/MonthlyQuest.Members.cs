/*
 * Gives MonthlyQuest its update, language and on-screen hooks, and the sub-objects it drives.
 * These are a background and a goals container that switch clips by label, a monthly goals pop-up,
 * and a quest order list with two special-goal reward flags. The pop-up is the only part with
 * behaviour of its own: GoBack hides it, Resize stores the new size, and it exposes
 * controller-input and claim events to subscribers. None of the sub-object properties is
 * initialized, so each is null until assigned.
 */
using Ixtarex.Engine;
using System;

namespace UserInterface.Menus.Quest
{
    partial class MonthlyQuest
    {
        public void DemandUpdate()
        {
        }

        public void SetLanguage()
        {
        }

        public void UnForceSendOnScreen()
        {
        }

        public MonthlyQuest.BackgroundData Background { get; set; }

        public MonthlyQuest.GoalsContainerData GoalsContainer { get; set; }

        public object QuestProgresBarMonthlyGoals { get; set; }

        public MonthlyQuest.MonthlyGoalsPopUpData monthlyGoalsPopUp { get; set; }

        public MonthlyQuest.QuestOrderListData questOrderList { get; set; }

        public class BackgroundData
        {
            public void showClipByLabel(string text)
            {
            }
        }

        public class GoalsContainerData
        {
            public void showClipByLabel(string text)
            {
            }
        }

        public class MonthlyGoalsPopUpData
        {
            public event Action<Gamepad.InputSource, InputManager.InputEventType> ControllerInputPerformed;

            public event Action<object> onClaim;

            public void GoBack()
            {
                // Hiding is the whole of GoBack: the pop-up keeps its size and its event
                // subscribers.
                Visible = false;
            }

            /// <summary>Lays the pop-up out for the stage's new size.</summary>
            public void Resize(float width, float height)
            {
                // Width and Height have private setters, so Resize is the only way to change them.
                // Both start at 0, and Resize(1280, 720) leaves Width 1280 and Height 720 with no
                // scaling or checks.
                Width = width;
                Height = height;
            }

            public float Width { get; private set; }

            public float Height { get; private set; }

            public bool Visible { get; set; }
        }

        public class QuestOrderListData
        {
            public void ResetList()
            {
            }

            public bool ShowBothRewardsOnSpecialGoal { get; set; }

            public bool ShowEventRewardsOnSpecialGoal { get; set; }
        }
    }
}
