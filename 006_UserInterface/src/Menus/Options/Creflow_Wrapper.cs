using System.Collections.Generic;

namespace UserInterface.Menus.Options
{
    /// <summary>Makes the flow of a simple match from its steps (see SimpleMatchScenario).</summary>
    public class Creflow_Wrapper
    {
        /// <summary>The steps of the flow made last, in order.</summary>
        public List<SimpleMatchScenario.StateObj> Flow { get; private set; }

        public void createSimpleMatchFlow(List<SimpleMatchScenario.StateObj> stateObj)
        {
            Flow = new List<SimpleMatchScenario.StateObj>(stateObj);
        }
    }
}
