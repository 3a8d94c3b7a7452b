/*
 * Holds the runner step data: an arrival event carries the base reached and the runner's result,
 * whose out type is NONE unless it is set.
 */
namespace MinorAchievementNamespace
{
    /// <summary>
    /// The data of the sim's runner steps.
    /// </summary>
    public static class StepProcessor
    {
        public enum eOutType
        {
            NONE
        }

        public class Base
        {
            public BaseballDefinitions.eBaseId baseId;
        }

        public class RunnerResult
        {
            public eOutType outType;
        }

        public class ArrivedAtBaseEvent
        {
            public Base to;
            public RunnerResult runnerResult;
        }
    }
}
