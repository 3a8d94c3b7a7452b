using System;

namespace UserInterface.Menus.Training
{
    public class Enums
    {
        public static Enums.StatsType Stats { get; set; }

        public class StatsType
        {
            public object arm { get; set; }

            public Enums.StatsType.BatterStatNamesData batterStatNames { get; set; }

            public object durability { get; set; }

            public object hustle { get; set; }

            public Enums.StatsType.PitcherStatNamesData pitcherStatNames { get; set; }

            public object run { get; set; }

            public object speed { get; set; }

            public class BatterStatNamesData
            {
                public object Select(Action value0)
                {
                    return default;
                }
            }

            public class PitcherStatNamesData
            {
                public object Select(Action value0)
                {
                    return default;
                }
            }
        }
    }
}
