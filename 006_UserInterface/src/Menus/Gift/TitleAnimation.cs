/*
 * Animated clip holding the gift menu's reward title.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Aspects;

    [FastAccess]
    public class TitleAnimation : MovieClip
    {
        public RewardTitle rewardTitle;

        public TitleAnimation()
        {
            // Held still until GiftMenu plays "anim_start" once the gifts arrive.
            Stop();
        }
    }
}
