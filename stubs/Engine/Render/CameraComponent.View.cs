// Stand-in: the camera's view and projection, real math. The camera looks along its object's front
// (+Z); in view space it looks down -Z, with +Y up and +X right. View and Projection take column
// vectors (M * v); FOV is the vertical field of view in radians. Screen positions have (0, 0) at the
// top left.
using System;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine
{
    public partial class CameraComponent
    {
        public Angle FOV { get; set; } = Angle.FromRadians((float)(System.Math.PI / 3));

        public Vector3 FrontVector { get { return Direction; } }
        public Vector3 RightVector { get { return GameObject?.Right ?? Vector3.Right; } }

        /// <summary>World to view space: the camera at the origin, looking down -Z.</summary>
        public Matrix View
        {
            get
            {
                Vector3 r = RightVector, u = Up, f = FrontVector, p = Position;
                return new Matrix(
                    new Matrix.Row(r.X, r.Y, r.Z, -Vector3.Dot(r, p)),
                    new Matrix.Row(u.X, u.Y, u.Z, -Vector3.Dot(u, p)),
                    new Matrix.Row(-f.X, -f.Y, -f.Z, Vector3.Dot(f, p)),
                    new Matrix.Row(0, 0, 0, 1));
            }
        }

        /// <summary>View to clip space (a perspective of FOV, AspectRatio, Near and Far).</summary>
        public Matrix Projection
        {
            get
            {
                float t = 1f / (float)System.Math.Tan(FOV.Radians / 2);
                return new Matrix(
                    new Matrix.Row(t / AspectRatio, 0, 0, 0),
                    new Matrix.Row(0, t, 0, 0),
                    new Matrix.Row(0, 0, (Far + Near) / (Near - Far), 2 * Far * Near / (Near - Far)),
                    new Matrix.Row(0, 0, -1, 0));
            }
        }

        /// <summary>Where the world point is on a screen of that size, in pixels.</summary>
        public Vector2 WorldToScreen(Vector3 point, Vector2 screenSize)
        {
            var clip = Projection * (View * new Vector4(point, 1));
            float w = clip.W == 0 ? 1e-6f : clip.W;
            return new Vector2((clip.X / w * 0.5f + 0.5f) * screenSize.X, (0.5f - clip.Y / w * 0.5f) * screenSize.Y);
        }

        /// <summary>The line from the near plane to the far plane through a point of the screen given
        /// as fractions of its width and height.</summary>
        public Line3 ScreenRatioToWorld(Vector2 ratio)
        {
            float t = (float)System.Math.Tan(FOV.Radians / 2);
            var dir = FrontVector + RightVector * ((ratio.X * 2 - 1) * t * AspectRatio) + Up * ((1 - ratio.Y * 2) * t);
            return new Line3(Position + dir * Near, Position + dir * Far);
        }

        public Line3 ScreenToWorld(Vector2 point, Vector2 screenSize)
        {
            return ScreenRatioToWorld(new Vector2(point.X / screenSize.X, point.Y / screenSize.Y));
        }

        /// <summary>Whether the world point is inside the camera's view (its clip volume, between near and far).</summary>
        public bool IsInFrustum(Vector3 point)
        {
            var clip = Projection * (View * new Vector4(point, 1));
            return clip.W > 0 && System.Math.Abs(clip.X) <= clip.W && System.Math.Abs(clip.Y) <= clip.W && System.Math.Abs(clip.Z) <= clip.W;
        }

        /// <summary>Whether the world point is inside the cone round the view direction that holds the whole
        /// view (half-angle: that of the view's corner), between near and far.</summary>
        public bool IsInFrustumCone(Vector3 point)
        {
            Vector3 d = point - Position;
            float along = Vector3.Dot(d, FrontVector);
            if (along < Near || along > Far)
                return false;
            float t = (float)System.Math.Tan(FOV.Radians / 2);
            float cornerTan = t * (float)System.Math.Sqrt(1 + AspectRatio * AspectRatio);
            float side = (d - FrontVector * along).Length;
            return side <= along * cornerTan;
        }

        /// <summary>Turns the camera's object to face target, with up as near up as it can be.</summary>
        public void LookAt(Vector3 target, Vector3 up)
        {
            if (GameObject != null)
                GameObject.WorldRotation = Quaternion.LookRotation(target - Position, up);
        }
    }
}

namespace Ixtarex.Engine.UI.Flash.Geom
{
    public partial struct Matrix
    {
        /// <summary>The matrix times a column vector.</summary>
        public static Vector4 operator *(Matrix m, Vector4 v)
        {
            return new Vector4(
                m.Row1.X * v.X + m.Row1.Y * v.Y + m.Row1.Z * v.Z + m.Row1.W * v.W,
                m.Row2.X * v.X + m.Row2.Y * v.Y + m.Row2.Z * v.Z + m.Row2.W * v.W,
                m.Row3.X * v.X + m.Row3.Y * v.Y + m.Row3.Z * v.Z + m.Row3.W * v.W,
                m.Row4.X * v.X + m.Row4.Y * v.Y + m.Row4.Z * v.Z + m.Row4.W * v.W);
        }
    }
}
