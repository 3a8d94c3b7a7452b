using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Components
{
    /// <summary>
    /// Lays a list of display objects out in lines of perLine items. VERTICAL: each line is a column going down
    /// (items gap apart), and the columns share the length evenly, each centred in its share; HORIZONTAL: each
    /// line is a row going right, and the rows share the length the same way.
    /// </summary>
    public class ListPositionAlign
    {
        public enum Orientation
        {
            HORIZONTAL,
            VERTICAL
        }

        private readonly List<DisplayObject> items = new List<DisplayObject>();
        private float length;
        private float gap;
        private int perLine;
        private Orientation orientation;

        public void SetList<T>(List<T> list, float length, float gap, int perLine, Orientation orientation) where T : DisplayObject
        {
            items.Clear();
            items.AddRange(list);
            this.length = length;
            this.gap = gap;
            this.perLine = perLine < 1 ? 1 : perLine;
            this.orientation = orientation;
        }

        public void AlignList()
        {
            int lines = (items.Count + perLine - 1) / perLine;
            float share = lines == 0 ? 0f : length / lines;
            float along = 0f;
            for (int i = 0; i < items.Count; i++)
            {
                DisplayObject item = items[i];
                if (i % perLine == 0)
                    along = 0f;
                float across = share * (i / perLine) + share / 2f;
                if (orientation == Orientation.VERTICAL)
                {
                    item.X = across - item.Width / 2f;
                    item.Y = along;
                    along += item.Height + gap;
                }
                else
                {
                    item.X = along;
                    item.Y = across - item.Height / 2f;
                    along += item.Width + gap;
                }
            }
        }
    }
}
