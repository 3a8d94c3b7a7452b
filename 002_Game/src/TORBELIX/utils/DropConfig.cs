using System;
using System.Collections.Generic;
using DBGame;
using Ixtarex.Engine;

namespace TORBELIX.utils
{
    /// <summary>
    /// Where the pickups that a player or a chest drops land: the offsets, in the dropper's own
    /// space, of count drops spread evenly round a ring of the config's radius, the first straight
    /// ahead.
    /// </summary>
    public class DropConfig
    {
        private readonly PickupDropConfig config;

        public DropConfig(PickupDropConfig config)
        {
            this.config = config;
        }

        public IEnumerable<Vector3> CalculateDrops(int count)
        {
            for (int i = 0; i < count; i++)
            {
                float angle = 2f * MathF.PI * i / count;
                yield return new Vector3(MathF.Sin(angle) * config.m_radius, 0f, MathF.Cos(angle) * config.m_radius);
            }
        }
    }
}
