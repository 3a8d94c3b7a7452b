// Stand-in: the engine's collision matrix: for each of the 16 collision layers, the layers it collides
// with (all of them at first), symmetric; Changed is raised on each change.
using System;

namespace Ixtarex.Engine
{
    public class CollisionMatrix
    {
        public const int LayerCount = 16;

        private readonly CollisionMask[] rows = new CollisionMask[LayerCount];

        public CollisionMatrix()
        {
            for (int i = 0; i < LayerCount; i++)
                rows[i] = CollisionMask.All;
        }

        public event Action Changed;

        public bool this[CollisionLayer a, CollisionLayer b]
        {
            get { return (rows[(int)a] & Bit(b)) != 0; }
            set
            {
                rows[(int)a] = value ? rows[(int)a] | Bit(b) : rows[(int)a] & ~Bit(b);
                rows[(int)b] = value ? rows[(int)b] | Bit(a) : rows[(int)b] & ~Bit(a);
                Changed?.Invoke();
            }
        }

        /// <summary>The layers that layer collides with.</summary>
        public CollisionMask this[CollisionLayer layer]
        {
            get { return rows[(int)layer]; }
            set
            {
                for (int i = 0; i < LayerCount; i++)
                {
                    bool on = (value & Bit((CollisionLayer)i)) != 0;
                    rows[(int)layer] = on ? rows[(int)layer] | Bit((CollisionLayer)i) : rows[(int)layer] & ~Bit((CollisionLayer)i);
                    rows[i] = on ? rows[i] | Bit(layer) : rows[i] & ~Bit(layer);
                }
                Changed?.Invoke();
            }
        }

        private static CollisionMask Bit(CollisionLayer layer)
        {
            return (CollisionMask)(1 << (int)layer);
        }
    }
}
