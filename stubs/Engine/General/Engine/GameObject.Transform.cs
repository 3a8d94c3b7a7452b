// Stand-in: the engine scene object's placement. Each object keeps its transform relative to its
// parent; the world values are composed up the parent chain.
using System;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        private Transform localTransform = Transform.Identity;

        public Transform LocalTransform
        {
            get { return localTransform; }
            set { localTransform = value; }
        }

        public Vector3 LocalPosition
        {
            get { return localTransform.Translation; }
            set { localTransform.Translation = value; }
        }

        public Quaternion LocalRotation
        {
            get { return localTransform.Rotation; }
            set { localTransform.Rotation = value; }
        }

        public void SetScale(Vector3 scale) { LocalScale = scale; }
        public void SetLocalPosition(Vector3 position) { LocalPosition = position; }

        public Vector3 LocalScale
        {
            get { return localTransform.Scale; }
            set { localTransform.Scale = value; }
        }

        public Transform WorldTransform
        {
            get { return Parent == null ? localTransform : Parent.WorldTransform.Combine(localTransform); }
            set { localTransform = Parent == null ? value : Parent.WorldTransform.Relative(value); }
        }

        public Vector3 WorldPosition
        {
            get { return WorldTransform.Translation; }
            set { var t = WorldTransform; t.Translation = value; WorldTransform = t; }
        }

        public Quaternion WorldRotation
        {
            get { return WorldTransform.Rotation; }
            set { var t = WorldTransform; t.Rotation = value; WorldTransform = t; }
        }

        /// <summary>The scale applied to this object, its own times its parents'.</summary>
        public Vector3 AppliedScale
        {
            get { return WorldTransform.Scale; }
        }

        public Vector3 Front { get { return WorldRotation * Vector3.Front; } }
        public Vector3 Right { get { return WorldRotation * Vector3.Right; } }
        public Vector3 Up { get { return WorldRotation * Vector3.Up; } }

        public Vector3 ObjectToWorld(Vector3 p) { return WorldTransform.TransformPoint(p); }
        public Vector3 WorldToObject(Vector3 p) { return WorldTransform.InverseTransformPoint(p); }
        public Vector3 RotateObjectToWorld(Vector3 v) { return WorldRotation * v; }
        public Vector3 RotateWorldToObject(Vector3 v) { return WorldRotation.Inverse() * v; }
    }
}
