/*
 * Debug component that passes its visibility to the static VariableStats.SetVisibility and calls
 * VariableStats.Remove when stopped, so it acts on the one shared overlay rather than an instance
 * of its own.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Diagnostics.VariableStats
{
    [Component("Debug/VariableStats", false)]
    public class VariableStatsComponent : DebugComponent
    {
        private VariableStats.Position _alignment;

        public VariableStatsComponent()
        {
        }

        public override void OnStop()
        {
            VariableStats.Remove();
        }

        public VariableStats.Position Alignment
        {
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetVisibility(bool value)
        {
            VariableStats.SetVisibility(value);
        }
    }
}
