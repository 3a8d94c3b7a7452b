/*
 * Groups a coach and a manager, each pairing a DB.Athlete.ID with an untyped locFullNameID. Both
 * sections are null until assigned. The two nested types have the same shape but are distinct
 * types, so neither can be assigned where the other is expected.
 */
namespace UserInterface.Core.Navigation
{
    public class Staff
    {
        public Staff.CoachData Coach { get; set; }

        public Staff.ManagerData Manager { get; set; }

        public class CoachData
        {
            public DB.Athlete.ID ID { get; set; }

            public object locFullNameID { get; set; }
        }

        public class ManagerData
        {
            public DB.Athlete.ID ID { get; set; }

            public object locFullNameID { get; set; }
        }
    }
}
