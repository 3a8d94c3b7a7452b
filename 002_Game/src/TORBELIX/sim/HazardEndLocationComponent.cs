using Ixtarex.Engine;

namespace TORBELIX.sim
{
    // Serialized object added as a child to Hazard Objects in order to set the destination.
    public sealed class HazardEndLocationComponent : SimLocationComponent
    {
        /// <summary>
        /// Colours only distinguish this node in the editor; they have no simulation effect.
        /// </summary>
        protected override Color32 EditorNodeColour => Color32.Red;
        protected override string EditorNodeTemplateString => "Templates/Editor/EditorNodeBoxPurple.tx";
    }
}
