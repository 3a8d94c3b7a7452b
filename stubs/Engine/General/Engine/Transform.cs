// Stand-in: the engine's transform value (translation, rotation, scale); sequential, so that
// native code can read it by address.
using System;
using System.Runtime.InteropServices;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine
{
    [StructLayout(LayoutKind.Sequential)]
    public partial struct Transform : IEquatable<Transform>
    {
        public Vector3 Translation;
        public Quaternion Rotation;
        public Vector3 Scale;

        public Transform(Vector3 translation, Quaternion rotation)
            : this(translation, rotation, Vector3.One) { }

        public Transform(Vector3 translation, Quaternion rotation, Vector3 scale)
        {
            Translation = translation;
            Rotation = rotation;
            Scale = scale;
        }

        public static readonly Transform Identity = new Transform(Vector3.Zero, Quaternion.Identity, Vector3.One);

        /// <summary>Scale, then rotation, then translation, as one matrix.</summary>
        public Matrix WorldMatrix { get { return Matrix.FromTransform(Translation, Rotation, Scale); } }

        /// <summary>A point in this transform's space, put in its parent's space.</summary>
        public Vector3 TransformPoint(Vector3 p) { return Translation + Rotation * (Scale * p); }

        /// <summary>A point in the parent's space, put in this transform's space.</summary>
        public Vector3 InverseTransformPoint(Vector3 p) { return (Rotation.Inverse() * (p - Translation)) / Scale; }

        /// <summary>child (relative to this) in this transform's parent space.</summary>
        public Transform Combine(Transform child)
        {
            return new Transform(TransformPoint(child.Translation), Rotation * child.Rotation, Scale * child.Scale);
        }

        /// <summary>world (in this transform's parent space) relative to this.</summary>
        public Transform Relative(Transform world)
        {
            return new Transform(InverseTransformPoint(world.Translation), Rotation.Inverse() * world.Rotation, world.Scale / Scale);
        }

        public static bool operator ==(Transform a, Transform b) { return a.Equals(b); }
        public static bool operator !=(Transform a, Transform b) { return !a.Equals(b); }

        public bool Equals(Transform o) { return Translation == o.Translation && Rotation == o.Rotation && Scale == o.Scale; }
        public override bool Equals(object obj) { return obj is Transform t && Equals(t); }
        public override int GetHashCode() { return HashCode.Combine(Translation, Rotation, Scale); }
        public override string ToString() { return "T" + Translation + " R" + Rotation + " S" + Scale; }
    }
}
