using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace Ixtarex.Casper
{
    /// <summary>A display object found among a clip's assets (Assets.Find), held under its own name: shown or
    /// hidden, its width, and the text field it is.</summary>
    public class HolderMC
    {
        public HolderMC(DisplayObject target)
        {
            Target = target;
        }

        public DisplayObject Target { get; }

        public bool visible
        {
            get { return Target.Visible; }
            set { Target.Visible = value; }
        }

        public float width
        {
            get { return Target.Width; }
        }

        public static explicit operator Textfield(HolderMC holder)
        {
            return (Textfield)holder.Target;
        }
    }

    /// <summary>Finds a clip's assets by name: the first object of that name below the root, searched level by
    /// level.</summary>
    public class AssetFinder
    {
        public static AssetFinder Instance { get; } = new AssetFinder();

        public bool Find(string name, out HolderMC holder, DisplayObject root)
        {
            holder = null;
            var level = new System.Collections.Generic.Queue<DisplayObject>();
            level.Enqueue(root);
            while (level.Count > 0)
            {
                var container = level.Dequeue() as DisplayObjectContainer;
                if (container == null)
                    continue;
                for (int i = 0; i < container.NumChildren; i++)
                {
                    DisplayObject child = container.GetChildAt(i);
                    if (child.Name == name)
                    {
                        holder = new HolderMC(child);
                        return true;
                    }
                    level.Enqueue(child);
                }
            }
            return false;
        }
    }
}
