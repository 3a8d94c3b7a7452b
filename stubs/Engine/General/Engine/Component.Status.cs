// Stand-in: the engine component's status events (raised when it is activated or deactivated)
// and the Unity-style names the code also uses for its object and state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        public enum StatusChangedType
        {
            Activated,
            Deactivated,
        }

        public enum NotifyType
        {
            Instance,
            Template,
        }

        public class StatusChangedArgs : EventArgs
        {
            public StatusChangedArgs(StatusChangedType type) { Type = type; }

            public StatusChangedType Type { get; }
        }

        /// <summary>Raised after the component is activated or deactivated.</summary>
        public event EventHandler<StatusChangedArgs> OnStatusChanged;

        /// <summary>Raised when the component tells the editor that it changed.</summary>
        public event EventHandler<NotifyType> Changed;

        public bool Activated { get { return Active; } }

        public bool isActiveAndEnabled { get { return Active && Enabled; } }

        public GameObject gameObject { get { return GameObject; } }

        /// <summary>The components of this object's child objects, in child order.</summary>
        protected Component[] children
        {
            get { return GameObject == null ? new Component[0] : GameObject.Children.SelectMany(c => c.Components).ToArray(); }
        }

        protected int childCapacity { get { return children.Length; } }

        private void StatusChanged(bool active)
        {
            OnStatusChanged?.Invoke(this, new StatusChangedArgs(active ? StatusChangedType.Activated : StatusChangedType.Deactivated));
        }

        public void NotifyChanged(NotifyType type)
        {
            Changed?.Invoke(this, type);
        }

        /// <summary>The first component of the given type on this component's object.</summary>
        public Component GetComponent(Type type)
        {
            return GameObject?.Components.FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>The components of type T on this component's object.</summary>
        public IEnumerable<T> GetComponents<T>() where T : class
        {
            return GameObject == null ? Enumerable.Empty<T>() : GameObject.GetComponents<T>();
        }

        /// <summary>Adds the components of type T on this component's object to list.</summary>
        public void GetComponents<T>(List<T> list) where T : class
        {
            if (GameObject != null)
                list.AddRange(GameObject.GetComponents<T>());
        }

        public IEnumerable<T> GetComponentsInChildren<T>() where T : class
        {
            return GameObject == null ? Enumerable.Empty<T>() : GameObject.GetComponentsInChildren<T>();
        }
    }
}
