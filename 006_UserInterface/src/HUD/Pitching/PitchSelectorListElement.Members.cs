/*
 * Gives a pitch list element a component refresh and a gameObject whose TransformPoint returns the
 * point it is given, beside a ResetTransform call.
 */
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.HUD.Pitching
{
    partial class PitchSelectorListElement
    {
        public void UpdateComponents()
        {
        }

        public PitchSelectorListElement.GameObjectData gameObject { get; set; }

        public class GameObjectData
        {
            public void ResetTransform()
            {
            }

            public Point TransformPoint(Point point)
            {
                return point;
            }
        }
    }
}
