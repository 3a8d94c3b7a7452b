/*
 * MovieClipContainer subclass with only a parameterless constructor; MonthlyGoalGiftPopUp uses it
 * as the type of its cardContainer field.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using UserInterface.Tools;

namespace UserInterface.Permanent.Alert
{
    public class MonthlyGoalGiftContainer : MovieClipContainer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonthlyGoalGiftContainer()
        {
        }
    }
}
