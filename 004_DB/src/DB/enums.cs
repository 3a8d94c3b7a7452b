/*
 * Numeric codes for in-game notification events and for the two kinds of notification message. The
 * first enum sets every value explicitly; the second numbers its members from 0 in declaration
 * order.
 */
namespace DB
{
    #region Notification Event Data

    public enum NotificationId
    {
        None = 0,
        Strike = 1,
        StrikeOut = 2,
        Ball = 3,
        Foul = 4,
        HomeRun = 5,
        GroundRuleDouble = 6,
        Out = 7,
        Early = 8,
        Late = 9,
        RunScored = 10,
        Walk = 11,
        Safe = 12,
        PerfectPitch = 13,
        GoodPitch = 14,
        PoorPitch = 15,
        HitByPitch = 16,
        GrandSlam = 17,
        ChangeSides = 18,
        OutAtFirst = 19,
        OutAtSecond = 20,
        OutAtThird = 21,
        OutAtHome = 22,
        SafeAtFirst = 23,
        SafeAtSecond = 24,
        SafeAtThird = 25,
        SafeAtHome = 26,
        DoublePlay = 27,
        TriplePlay = 28,
        HitTargetEdge = 29,
        HitTargetInner = 30,
        HitTargetCenter = 31,
        DerbyHomeRun = 32,
        BonusTimeAdded = 33,
        TimeLeftMinutes = 34,
        /// <summary>
        /// Values are explicit, so moving a member never changes its number. 35 is not assigned, so
        /// casting 35 gives an unnamed value, and a new member needs a number not yet used, such as
        /// 49.
        /// </summary>
        TimeLeftSeconds = 36,
        TimeAlmostUp = 37,
        TimesUp = 38,
        PitchesUp = 39,
        PitchesLeft = 40,
        DerbyHitWall = 41,
        HomeRunStreak = 42,
        TargetStreak = 43,
        SwingsUp = 44,
        SwingsLeft = 45,
        SuperTargetHit = 46,
        NewHighScore = 47,
        DerbyHitFoulPole = 48,
    }
    #endregion //Notification Event Data

    #region Notification System

    public enum NotificationType
    {
        GeneralMessage,
        TipMessage,
    }
    #endregion //Notification System
}
