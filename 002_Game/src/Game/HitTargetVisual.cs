/*
 * Sets up and drives a hit target made of a main effect and a series of rings. When the object is
 * registered, it collects HitTargetRing components from its children in order and stops at the
 * first child without one. It configures each ring, gives it a radius and colour from its index,
 * and then activates the main effect. OnHit passes a hit to the ring at that index, and Hide turns
 * off the main effect and calls Hide on every ring.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    public class HitTargetVisual : ClientGameObject, IFastAccess
    {
        string hitTargetRingTemplate = "HitTargetRing";
        VfxInfo targetHitVFX;
        GameObject mainTargetFX;
        float resultStarBurstTargetRadius = 1f;
        float visualScale = 1f;
        readonly List<HitTargetRing> hitTargetRings = new List<HitTargetRing>();

        public string HitTargetRingTemplate { [MethodImpl(MethodImplOptions.NoInlining)] set => hitTargetRingTemplate = value; }
        public VfxInfo TargetHitVFX { [MethodImpl(MethodImplOptions.NoInlining)] set => targetHitVFX = value; }
        public GameObject MainTargetFX { [MethodImpl(MethodImplOptions.NoInlining)] set => mainTargetFX = value; }
        public List<Ixtarex.Engine.Color> HitRingColors { [MethodImpl(MethodImplOptions.NoInlining)] set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public float ResultStarBurstTargetRadius { [MethodImpl(MethodImplOptions.NoInlining)] set => resultStarBurstTargetRadius = value; }
        public float VisualScale { [MethodImpl(MethodImplOptions.NoInlining)] set => visualScale = value; }
        public HitTargetDataState DataState { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public List<HitTargetRing> HitTargetRings { [MethodImpl(MethodImplOptions.NoInlining)] get => hitTargetRings; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnClientObjectRegistered(SharedObjectId id)
        {
            int counter = 0;
            Transform child;
            HitTargetRing hitTargetRing;
            Ixtarex.Engine.Color color;
            for (int i = 0; i < transform.childCount; ++i)
            {
                // counter rises in step with i, so the child read is the one at index i.
                child = transform.GetChild(counter);
                hitTargetRing = child.GetComponent<HitTargetRing>();
                if (hitTargetRing == null)
                {
                    // Rings must be the leading children, because collection stops at the first
                    // child without a HitTargetRing.
                    break;
                }

                hitTargetRings.Add(hitTargetRing);
                hitTargetRing.VisualRadiusScale = visualScale;
                hitTargetRing.RingHitVFX = targetHitVFX;
                hitTargetRing.AnimationDuration = 2f;
                // Indexes past the colour list reuse the last colour, with alpha cut by a fifth
                // per extra ring. With 3 colours, ring 3 keeps 0.8 of the alpha and ring 4 keeps
                // 0.6. HitRingColors must not be empty once rings outnumber colours.
                if (i < HitRingColors.Count)
                {
                    color = HitRingColors[i];
                }
                else
                {
                    color = HitRingColors[HitRingColors.Count - 1].Clone();
                    color.a *= 1f - (i - HitRingColors.Count + 1) / 5f;
                }

                // The radius grows by 10 per ring: ring 0 gets 10 and ring 2 gets 30.
                hitTargetRing.Init(10 * (i + 1), color);
                ++counter;
            }

            mainTargetFX.gameObject.SetActive(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataState(HitTargetDataState dataState)
        {
            DataState = dataState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnHit(int hitIndex)
        {
            // hitIndex is a position in hitTargetRings, which follows child order.
            hitTargetRings[hitIndex].OnHit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Show()
        {
            mainTargetFX.SetActive(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Hide()
        {
            mainTargetFX.SetActive(false);
            foreach (HitTargetRing ring in hitTargetRings)
            {
                ring.Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }

        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
        };
    }
}
