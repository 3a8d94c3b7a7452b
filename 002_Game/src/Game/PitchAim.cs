/*
 * Turns and stretches the pitch aim marker to follow DeviationAngle, easing its scale toward a
 * target on each update while applying the rotation directly.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quaternion = Ixtarex.Engine.Math.Quaternion;
using Vector3 = Ixtarex.Engine.Math.Vector3;

namespace Game
{
    [KeepInHeadlessMode(false)]
    public class PitchAim : Component, IFastAccess
    {
        float deviationAngle = 0;

        public float DeviationAngle { [MethodImpl(MethodImplOptions.NoInlining)] set => deviationAngle = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
            float targetScale = Mathf.Abs(deviationAngle / 15f);

            // Each update moves x and z 5/60 of the way toward |angle|/15, then clamps x to
            // 0.1–0.7 and z to 1–2.8, keeping y as it is. Example: angle 6 gives target 0.4, and x
            // 0.1 becomes 0.125.
            Vector3 newScale = new Vector3(Mathf.Clamp(gameObject.transform.localScale.x * (1f - (5f/60f)) + targetScale * (5f/60f), 0.1f, 0.7f),
                gameObject.transform.localScale.y,
                Mathf.Clamp(gameObject.transform.localScale.z * (1f - (5f / 60f)) + targetScale * (5f / 60f), 1, 2.8f));
            // The rotation is not eased: it takes the full angle about the vertical axis.
            Quaternion rotation = Quaternion.Euler(0, deviationAngle, 0);

            gameObject.transform.localScale = newScale;
            gameObject.transform.localRotation = rotation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }

        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            { new FastTokenKey("deviationAngle", FastTokenKey.kField), 0 }
        };
    }
}
