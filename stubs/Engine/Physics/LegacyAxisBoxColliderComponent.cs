// Stand-in: the engine's legacy box collider: a box of Size about its object's position, aligned with
// the world's axes, which answers whether a line crosses it (no physics scene).
namespace Ixtarex.Engine
{
    public class LegacyAxisBoxColliderComponent : Component, ICollider
    {
        public Vector3 Size { get; set; } = new Vector3(1f);

        public Vector3 Offset { get; set; }

        public AxisBox3 WorldBox
        {
            get { return AxisBox3.FromPointSize(GameObject.WorldPosition + Offset, Size); }
        }

        /// <summary>The first point where line enters the box (slab test).</summary>
        public CollisionResult CollideWithLine(Line3 line)
        {
            AxisBox3 box = WorldBox;
            Vector3 d = line.Direction;
            float enter = 0f, leave = 1f;
            Vector3 normal = Vector3.Zero;
            for (int axis = 0; axis < 3; axis++)
            {
                float s = axis == 0 ? line.Start.X : axis == 1 ? line.Start.Y : line.Start.Z;
                float v = axis == 0 ? d.X : axis == 1 ? d.Y : d.Z;
                float min = axis == 0 ? box.MinEdge.X : axis == 1 ? box.MinEdge.Y : box.MinEdge.Z;
                float max = axis == 0 ? box.MaxEdge.X : axis == 1 ? box.MaxEdge.Y : box.MaxEdge.Z;
                if (v == 0f)
                {
                    if (s < min || s > max)
                        return CollisionResult.False;
                    continue;
                }
                float t0 = (min - s) / v, t1 = (max - s) / v;
                float sign = -1f;
                if (t0 > t1)
                {
                    (t0, t1) = (t1, t0);
                    sign = 1f;
                }
                if (t0 > enter)
                {
                    enter = t0;
                    normal = new Vector3(axis == 0 ? sign : 0f, axis == 1 ? sign : 0f, axis == 2 ? sign : 0f);
                }
                leave = System.Math.Min(leave, t1);
                if (enter > leave)
                    return CollisionResult.False;
            }
            return new CollisionResult { Collided = true, CollisionPoint = line.Start + d * enter, CollisionNormal = normal, Collider = this };
        }
    }
}
