// Stand-in: the engine's legacy box collider, a box aligned to the world's axes around its object (Size wide, moved
// by Offset), that answers whether a line passes through it (nothing else collides with it here).
namespace Ixtarex.Engine
{
    public class LegacyAxisBoxColliderComponent : Component
    {
        public Vector3 Size { get; set; } = new Vector3(1, 1, 1);

        public Vector3 Offset { get; set; }

        /// <summary>Where the line first enters the box (its start when it starts inside), or no collision.</summary>
        public CollisionResult CollideWithLine(Line3 line)
        {
            Vector3 centre = (GameObject != null ? GameObject.WorldPosition : new Vector3()) + Offset;
            Vector3 half = Size * 0.5f;
            Vector3 d = line.Direction;
            float enter = 0, leave = 1;
            float[] start = { line.Start.X, line.Start.Y, line.Start.Z };
            float[] dir = { d.X, d.Y, d.Z };
            float[] min = { centre.X - half.X, centre.Y - half.Y, centre.Z - half.Z };
            float[] max = { centre.X + half.X, centre.Y + half.Y, centre.Z + half.Z };
            for (int i = 0; i < 3; i++)
            {
                if (dir[i] == 0)
                {
                    if (start[i] < min[i] || start[i] > max[i])
                        return CollisionResult.False;
                    continue;
                }
                float t0 = (min[i] - start[i]) / dir[i], t1 = (max[i] - start[i]) / dir[i];
                if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
                if (t0 > enter) enter = t0;
                if (t1 < leave) leave = t1;
                if (enter > leave)
                    return CollisionResult.False;
            }
            return new CollisionResult { Collided = true, CollisionPoint = line.Start + d * enter };
        }
    }
}
