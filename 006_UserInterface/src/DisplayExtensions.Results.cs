using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
    public static partial class DisplayExtensions
    {
        /// <summary>A count clip shows the number in its text fields (the training reward card's count).</summary>
        public static void SetData(this MovieClip clip, uint value)
        {
            clip.SetText(value.ToString());
        }
    }
}
