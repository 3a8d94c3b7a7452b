/*
 * Wraps the weekly section's goal list. AddListeners and RemoveListeners hook and unhook its claim
 * handler as a pair, and Show makes the section visible before calling ShowList.
 */
using DB;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Quest
{
    public partial class WeeklyQuest : MovieClip
    {
        public QuestOrderList questOrderList;

        public WeeklyQuest()
        {
        }

        public void AddListeners()
        {
            this.questOrderList.GoalClaimed += QuestOrderListGoalClaimed;
        }

        public void RemoveListeners()
        {
            this.questOrderList.GoalClaimed -= QuestOrderListGoalClaimed;
        }

        public virtual void Show()
        {
            this.Visible = true;
            this.ShowList();
        }

        public virtual void Hide()
        {
            this.Visible = false;
        }
    }
}
