/*
 * Holds the base identifiers that the runner step data refers to.
 */
namespace MinorAchievementNamespace
{
    public static class BaseballDefinitions
    {
        public enum eBaseId
        {
            FIRST_BASE
        }
    }
}
