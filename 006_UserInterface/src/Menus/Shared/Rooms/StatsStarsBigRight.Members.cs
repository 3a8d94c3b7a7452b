/*
 * Declares AnimateData, which takes an average and mAX_ATHLETE_AVERAGE as untyped objects. Its
 * body is empty.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class StatsStarsBigRight
    {
        public void AnimateData(object average, object mAX_ATHLETE_AVERAGE)
        {
        }
    }
}
