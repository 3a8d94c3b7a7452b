// Stand-in: the engine's physics hook of components. BasePhysics calls OnPhysicsUpdate, before each
// step, on the active components that override it (the OnPhysicsUpdate group).
namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        public virtual void OnPhysicsUpdate() { }
    }
}
