// Stand-in: the engine component's name, as the level data sets it (without one, its type's name),
// and whether it is saved with the level (a component made at run time is not).
namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        private string name;

        public string Name
        {
            get { return name ?? GetType().Name; }
            set { name = value; }
        }

        public bool CanSave { get; set; } = true;
    }
}
