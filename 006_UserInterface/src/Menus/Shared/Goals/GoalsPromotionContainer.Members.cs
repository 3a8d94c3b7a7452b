/*
 * Gives GoalsPromotionContainer an event icon setter that returns an object, a visibility switch
 * by EventContainerMode, and a reward container that takes a card name and rarity. It also holds a
 * select label's text and a timer MovieClip, and all these parts start null.
 */
namespace UserInterface.Menus.Shared.Goals
{
    partial class GoalsPromotionContainer
    {
        public object setEventIcon(object value0)
        {
            return default;
        }

        public void setVisible(EventContainerMode none)
        {
        }

        public GoalsPromotionContainer.PromotionRewardContainerData promotionRewardContainer { get; set; }

        public GoalsPromotionContainer.SelectLabelTfData selectLabelTf { get; set; }

        public Ixtarex.Engine.UI.Flash.Display.MovieClip timer { get; set; }

        public class PromotionRewardContainerData
        {
            public void setData(object gsCardName, object rarity)
            {
            }
        }

        public class SelectLabelTfData
        {
            public object text { get; set; }
        }
    }
}
