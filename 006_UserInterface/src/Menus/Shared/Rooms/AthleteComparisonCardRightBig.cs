/*
 * A right-side big comparison card that declares nothing itself and relies wholly on
 * AthleteComparisonCardBigBase.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparisonCardRightBig : AthleteComparisonCardBigBase
    {
    }
}
