// Stand-in: the line drawing of the engine's Flash graphics (moveTo/lineTo); the lines are kept,
// with the line style they were drawn in, and nothing is drawn.
using System.Collections.Generic;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class Graphics
    {
        public struct Line
        {
            public Vector2 From;
            public Vector2 To;
            public uint Color;
            public float Thickness;
        }

        private readonly List<Line> _lines = new List<Line>();
        private Vector2 _pen;

        public IReadOnlyList<Line> Lines
        {
            get { return _lines; }
        }

        public void LineStyle(Color32 color, float thickness)
        {
            LineStyle(color.ToARGB(), thickness);
        }

        public void MoveTo(float x, float y)
        {
            _pen = new Vector2(x, y);
        }

        public void LineTo(float x, float y)
        {
            var to = new Vector2(x, y);
            _lines.Add(new Line { From = _pen, To = to, Color = LineColor, Thickness = LineThickness });
            _pen = to;
        }
    }
}
