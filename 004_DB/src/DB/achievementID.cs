/*
 * Identifies the achievements a player can earn. The twenty members take values 0 to 19 in
 * declaration order, so reordering them changes each member's number.
 */
namespace DB
{
    public enum AchievementID
    {
        Domination,
        TakingNames,
        Ferocious,
        Unstoppable,
        FiftyBones,
        Benjamins,
        ItsGone,
        PilotsLicense,
        VeryStriking,
        FirstK,
        SideDish,
        ZeroZipNada,
        BaseballVeteran,
        TheCallUp,
        TheBigTime,
        CenturyMark,
        LevelUp,
        TheSlammer,
        BeanBags,
        FTUEComplete
    };
}
