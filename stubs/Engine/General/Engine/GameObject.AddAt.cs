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
