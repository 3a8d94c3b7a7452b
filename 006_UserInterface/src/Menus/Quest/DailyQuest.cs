/*
 * Wraps a QuestOrderList in a panel. Show and Hide call the listener hooks and fade alpha to 1 or
 * 0, passing 98 as the second argument just as the other quest panels do.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Elements;
using UserInterface.Menus.Shared.Goals;

namespace UserInterface.Menus.Quest
{
    public partial class DailyQuest : MovieClip
    {
        public QuestOrderList questOrderList;

        public DailyQuest()
        {
        }

        public void AddListeners()
        {

        }

        public void RemoveListeners()
        {

        }

        public virtual void Show()
        {
            this.AddListeners();

            this.AlphaTween(1, 98f);
        }

        public virtual void Hide()
        {
            this.RemoveListeners();
            this.AlphaTween(0f, 98f);
        }
    }
}
