/*
 * Declares a component that turns a pitch speed and its unit into a drawn bitmap. It has one
 * helper for the speed text field and one for any display object.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

using System.Runtime.CompilerServices;

namespace Game
{
    [Component("PitchSpeedToTexture", false)]
    public class PitchSpeedToTexture : Component
    {
        public struct PitchSpeedData
        {
            public int pitchSpeed;
            public LocId speedMeasure;

            /// <summary>
            /// Chains to this(), so every field is zeroed before the body runs.
            /// </summary>
            [VisitableMethod(Token = 33370, Level = 8)]
            public PitchSpeedData(int speed, LocId measure) : this()
            {

            }
        }

        [VisitableMethod(Token = 33373, Level = 8)]
        private void DrawSpeedInBitmap(Ixtarex.Engine.UI.Flash.Display.Bitmap bmp, Ixtarex.Engine.UI.Flash.Text.Textfield name, Ixtarex.Engine.UI.Flash.Geom.Matrix matrix)
        {
        }

        /// <summary>
        /// The matrix is nullable here, unlike in DrawSpeedInBitmap, so callers may pass null.
        /// </summary>
        [VisitableMethod(Token = 33374, Level = 8)]
        private void DrawDisplayObjectInBitmap(Ixtarex.Engine.UI.Flash.Display.Bitmap bmp, Ixtarex.Engine.UI.Flash.Display.DisplayObject displayObject, System.Nullable<Ixtarex.Engine.UI.Flash.Geom.Matrix> matrix)
        {
        }
    }
}
