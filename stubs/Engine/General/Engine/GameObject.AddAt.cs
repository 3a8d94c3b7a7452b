// Stand-in: adding a child object placed at a position (and rotation) in its parent's space.
using System;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        public GameObject AddGameObject(TObject template, string name, Vector3 position, Quaternion? rotation = null)
        {
            var child = AddGameObject((object)template, name);
            child.LocalPosition = position;
            if (rotation.HasValue)
                child.LocalRotation = rotation.Value;
            return child;
        }

        /// <summary>Adds a child made from template (null: an empty object), placed in this object's space;
        /// initialize runs on it before it is handed back.</summary>
        public GameObject AddGameObject(TObject template = null, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null, CreateOptions options = CreateOptions.None, Action<GameObject> initialize = null)
        {
            var child = AddGameObject((object)template, name);
            if (localPosition.HasValue)
                child.LocalPosition = localPosition.Value;
            if (localRotation.HasValue)
                child.LocalRotation = localRotation.Value;
            initialize?.Invoke(child);
            return child;
        }

        public enum Space
        {
            Local,
            Global,
        }

        /// <summary>Turns this object by rotation, about its own axes (Local) or the world's (Global).</summary>
        public void Rotate(Quaternion rotation, Space space)
        {
            if (space == Space.Local)
                LocalRotation = LocalRotation * rotation;
            else
                WorldRotation = rotation * WorldRotation;
        }
    }
}
