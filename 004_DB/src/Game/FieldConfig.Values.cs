/*
 * Holds the field's geometry (outfield border points, mound, foul poles, batting direction) and
 * the editor's draw colours as private fields.
 */
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>The values that FieldConfig's setters keep.</summary>
    public partial class FieldConfig
    {
        /// <summary>
        /// The border is a list of points; it stays null until something assigns it.
        /// </summary>
        private List<Vector3> outfieldBorder;
        private Vector3 pitcherMoundLocation;
        private Vector3 leftFoulPolePosition;
        private Vector3 rightFoulPolePosition;
        private Vector3 battingDirection;

        public partial class FieldPointTargetInfo
        {
            private Vector3 position;
        }

        public partial class FieldConfigEditableValues
        {
            private Color platePositionDrawColour;
            private Color fieldRadialGridColour;
            private Color standardBarricadeColour;
            private Color selectedBarricadeColour;
            private Color cutOffTargetPointColour;
            private Color cutOffTargetPointToPlateColour;
            /// <summary>
            /// One colour per depth border; like the border list, it stays null until assigned.
            /// </summary>
            private List<Color> fieldDepthBorderColours;
        }
    }
}
