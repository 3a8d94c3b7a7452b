// Stand-in: the owner of a component (its game object), in the form older engine code asks for it.
namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        public GameObject GetOwner()
        {
            return GameObject;
        }

        protected GameObject m_owner
        {
            get { return GameObject; }
        }
    }
}
