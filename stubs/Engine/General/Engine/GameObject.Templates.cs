// Stand-in: game objects made from template trees (Ixtarex.Templates.TObject) and the world's
// template context.
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public partial class GameObject
    {
        /// <summary>Whether the object's creation was finished (FinishCreate, or made without DeferFinishCreate).</summary>
        public bool CreateFinished { get; private set; } = true;

        /// <summary>Adds a child made from the template (null: an empty object), its components set from their nodes.</summary>
        public GameObject AddGameObject(TObject template, string name, Vector3? position, Quaternion? rotation, CreateOptions options = CreateOptions.None, object args = null)
        {
            var child = AddGameObject((object)template, name);
            if (position.HasValue)
                child.WorldPosition = position.Value;
            if (rotation.HasValue)
                child.WorldRotation = rotation.Value;
            child.CreateFinished = (options & CreateOptions.DeferFinishCreate) == 0;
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
