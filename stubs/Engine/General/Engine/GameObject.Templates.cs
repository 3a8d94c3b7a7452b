// Stand-in: game objects made from template trees (Ixtarex.Templates.TObject) and the world's
// template context.
using System;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        /// <summary>Whether the object's creation was finished (FinishCreate, or made without DeferFinishCreate).</summary>
        public bool CreateFinished { get; private set; } = true;

        /// <summary>Adds a child made from template (null: an empty object; its components set from their
        /// nodes), placed in this object's space; initialize runs on it before it is handed back.</summary>
        public GameObject AddGameObject(TObject template = null, string name = null, Vector3? localPosition = null, Quaternion? localRotation = null, CreateOptions options = CreateOptions.None, Action<GameObject> initialize = null)
        {
            var child = AddGameObject((object)template, name);
            if (localPosition.HasValue)
                child.LocalPosition = localPosition.Value;
            if (localRotation.HasValue)
                child.LocalRotation = localRotation.Value;
            child.CreateFinished = (options & CreateOptions.DeferFinishCreate) == 0;
            initialize?.Invoke(child);
            return child;
        }

        /// <summary>Ends a creation deferred with CreateOptions.DeferFinishCreate.</summary>
        public void FinishCreate()
        {
            CreateFinished = true;
        }
    }

    public partial class World
    {
        public TemplateContext CreateTemplateContext()
        {
            return new TemplateContext();
        }
    }
}
