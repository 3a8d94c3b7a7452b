/*
 * Gives GoalsPromoAthleteCard head and portrait parts, each null until assigned, with a visible
 * flag that starts false.
 */
namespace UserInterface.Menus.Shared.Goals
{
    partial class GoalsPromoAthleteCard
    {
        public GoalsPromoAthleteCard.HeadData head { get; set; }

        public GoalsPromoAthleteCard.PortraitData portrait { get; set; }

        public class HeadData
        {
            public bool visible { get; set; }
        }

        public class PortraitData
        {
            public bool visible { get; set; }
        }
    }
}
