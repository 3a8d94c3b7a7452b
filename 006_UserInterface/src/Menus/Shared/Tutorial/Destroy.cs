using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>A step that takes its object off the display list.</summary>
    public class Destroy<T> where T : DisplayObject
    {
        private readonly T target;

        public Destroy(T target)
        {
            this.target = target;
        }

        public void Run(T value)
        {
            target?.Parent?.RemoveChild(target);
        }
    }
}
