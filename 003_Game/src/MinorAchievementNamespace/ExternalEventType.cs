/*
 * Names the sim events that EventManager keys its listener lists by.
 */
namespace MinorAchievementNamespace
{
    public enum ExternalEventType
    {
        BLCKE_HOME_RUN,
        BLCKE_RUN_SCORED,
        BLCKE_NEW_PITCH,
        BLCKE_BASE_STOLEN,
        BLCKE_END_OF_HALF_INNINGS,
        BLCKE_INNINGS_RESET,
        BLCKE_RUNNER_ARRIVED_AT_BASE,
        BLCKE_BALL_HIT,
        BLCKE_FOUL_BALL
    }
}
