/*
 * Builds agents from test actions and checks which action each pass runs, and how value
 * calculators load from JSON settings. Every action made by the helper shares one manager and logs
 * its name to one list when performed. Its single condition returns a fixed bool, and it gets one
 * value calculator per number given. The tests show three things: a true condition beats a larger
 * value behind a false one, forced and critical actions win regardless of values, and quoted or
 * plain dotted numbers load the same under a decimal-comma culture.
 */
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;
using SoaxAi;
using Xunit;

namespace Tests.Game
{
    /// <summary>The baseball sim's AI (003 SoaxAi): an agent picks one action per pass by its conditions and values.</summary>
    public class BaseballAiTests
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so every test starts with its own manager
        /// and an empty log.
        /// </summary>
        private readonly SoaxManager manager = new SoaxManager();
        /// <summary>
        /// The perform delegates append action names here in run order, so asserting the list
        /// checks both which actions ran and how often.
        /// </summary>
        private readonly List<string> performed = new List<string>();

        private AiAction Action(string name, AiAction.AIActionType type, bool condition, params float[] values)
        {
            var action = new AiAction(name, (agent, a, dt) => performed.Add(a.Name), manager, null, null, type);
            action.AddCondition(new Condition("c", true, null, (agent, a, c) => condition));
            foreach (var value in values)
                action.AddValueCalculator(new ValueCalculator("v", value, 0, null, (agent, a, v) => 0));
            return action;
        }

        [Fact]
        public void AnAgentRunsItsBestValuedActionThenSkipsOnePass()
        {
            var agent = new Agent("fielder", null, manager);
            agent.AddAvailableAction(Action("wait", AiAction.AIActionType.Normal, true, 0.2f));
            agent.AddAvailableAction(Action("false", AiAction.AIActionType.Normal, false, 5f));
            agent.AddAvailableAction(Action("catch", AiAction.AIActionType.Normal, true, 0.3f, 0.4f));

            // "false" has the largest value, 5, but its condition fails. "catch", with 0.3 and
            // 0.4, is chosen over "wait" with 0.2.
            agent.ExectuteBestAction(0.1f);
            Assert.Equal("catch", agent.CurrentAction.Name);
            // The chosen action is kept for the next pass, which is skipped.
            agent.ExectuteBestAction(0.1f);
            Assert.Equal(new[] { "catch" }, performed);
            // A forced action made available later replaces the current one.
            agent.AddAvailableAction(Action("stop", AiAction.AIActionType.Forced, false));
            agent.ExectuteBestAction(0.1f);
            // "stop" runs even though its condition is false: a forced action ignores conditions.
            Assert.Equal(new[] { "catch", "stop" }, performed);
        }

        [Fact]
        public void ForcedAndCriticalActionsOverrideTheValues()
        {
            var agent = new Agent("runner", null, manager);
            agent.AddAvailableAction(Action("run", AiAction.AIActionType.Normal, true, 9f));
            // "slide" has no value at all, yet as a critical action it beats "run" at 9.
            agent.AddAvailableAction(Action("slide", AiAction.AIActionType.Critical, true));
            agent.ExectuteBestAction(0);
            Assert.Equal("slide", agent.CurrentAction.Name);
            Assert.True(agent.HasCriticalAction);


            var catcher = new Agent("catcher", null, manager);
            catcher.AddAvailableAction(Action("throw", AiAction.AIActionType.Normal, true, 9f));
            // Forced with a false condition, "stop" still beats "throw" at 9.
            catcher.AddAvailableAction(Action("stop", AiAction.AIActionType.Forced, false));
            catcher.ExectuteBestAction(0);
            Assert.True(catcher.CurrentAction.IsForcedAction);
            // A forced action stays when the current action is cleared.
            catcher.ClearCurrentAction();
            Assert.Equal("stop", catcher.CurrentAction.Name);
            // Both agents log to the shared list, so it holds "slide" and "stop" and never the
            // valued actions "run" or "throw".
            Assert.Equal(new[] { "slide", "stop" }, performed);
        }

        /// <summary>
        /// The settings name this method in "CalculatorDelegate". It always returns 1, so the
        /// loaded value rests only on Scalar and BaseValue.
        /// </summary>
        private static float Closeness(Agent agent, AiAction action, ValueCalculator calculator) => 1;

        [Fact]
        public void ValueCalculatorsLoadFromTheSettingsByTheirRegisteredDelegate()
        {
            manager.RegisterDelegate(Closeness);
            ValueCalculator loaded = null;
            // The callback keeps only the most recently loaded calculator, so after the second
            // load it refers to "far".
            manager.OnAiActionValueCalculatorLoaded = c => loaded = c;
            manager.LoadValueCalculatorsFromConfig(JObject.Parse(
                "{ \"near\": { \"CalculatorDelegate\": \"Closeness\", \"Scalar\": 0.5, \"BaseValue\": 1.5 } }"));
            // The expected 2 matches BaseValue 1.5 plus Scalar 0.5 times the delegate's 1.
            Assert.Equal(2f, loaded.GetValue(null, null));

            // Dotted numbers, plain or quoted, read the same on a machine with a decimal comma.
            var culture = CultureInfo.CurrentCulture;
            // The de-DE culture uses a comma as its decimal separator, so a culture-bound parse
            // could misread "1.5".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                manager.LoadValueCalculatorsFromConfig(JObject.Parse(
                    "{ \"far\": { \"CalculatorDelegate\": \"Closeness\", \"Scalar\": 0.5, \"BaseValue\": \"1.5\" } }"));
            }
            finally
            {
                // The culture is restored in finally so that a throwing load does not leave later
                // tests on de-DE.
                CultureInfo.CurrentCulture = culture;
            }
            // Getting 2 again shows the quoted "1.5" was read as one and a half under de-DE.
            Assert.Equal(2f, loaded.GetValue(null, null));
        }
    }
}
