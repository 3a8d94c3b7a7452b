/*
 * Picks an enum value by scrolling horizontally through one text entry per enum member, each as
 * wide as the pane, with one snap point per entry. Labels, snap points and the stored enum values
 * share one index order, so the entry scrolled to names the value returned. Setting Value scrolls
 * to that member's entry, and Refresh highlights it. Resize re-measures the entries and rebuilds
 * the snap offsets whenever the pane size changes.
 */
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace Ixtarex.Casper.Reflection.Controls
{

    internal class EnumControl : ScrollPane
    {
        private readonly MovieClip _background;
        private readonly DisplayList<TextBox> _list;
        /// <summary>
        /// Enum values in the same order as the names passed to SetLabels; Type.GetEnumValues and
        /// GetEnumNames both sort by the underlying value.
        /// </summary>
        private readonly Array _values;
        private readonly int _fontSize;

        /// <summary>
        /// Last value assigned through Value; it drives the highlight and stays null until first
        /// set, and user scrolling does not change it.
        /// </summary>
        private object _value;

        public EnumControl(Type type, int fontSize) : base(new DisplayList<TextBox>(DisplayList<TextBox>.Direction.Horizontal, null))
        {
            _fontSize = fontSize;
            VerticalScroll = false;
            VerticalAlign = VerticalPosition.Center;
            LockAxis = true;

            _background = new MovieClip();
            AddChild(_background);

            _list = Content as DisplayList<TextBox>;

            // Names and values come in matching order, so index i of _values belongs to label i.
            _values = type.GetEnumValues();
            SetLabels(type.GetEnumNames());
        }

        public object Value
        {
            // Reads the member at the snap the pane is moving to, so the result reflects the
            // user's scrolling and not only _value.
            get => _values.GetValue(DestinationSnapIndex);
            set
            {
                _value = value;
                // The value must be a member of the enum type; otherwise IndexOf returns -1 and
                // indexing SnapPoints throws.
                var index = IndexOf(_value);
                ScrollToPosition(SnapPoints[index].X, SnapPoints[index].Y, false);
                Refresh();
            }
        }

        /// <summary>
        /// The entry equal to the value set is drawn white and the others dark.
        /// </summary>
        public override void Refresh(bool animated = false)
        {
            base.Refresh(animated);
            if (_value == null)
                return;
            for (var i = 0; i < _list.NumItems; i++)
                _list.ItemAt(i).Color = _value.Equals(_values.GetValue(i)) ? 0xFFFFFFu : 0x2D3942u;
        }

        protected override void Resize(float width, float height)
        {
            // Each entry takes the full pane width, so one entry fills the view at each snap.
            for(int i = 0; i < _list.NumItems; ++i) _list.ItemAt(i).Width = width;

            _background.Graphics.Clear();
            _background.Graphics.BeginFill(0x9999FF);
            _background.Graphics.DrawRect(0, 0, width, height);
            _background.Graphics.BeginFill(0x000000);
            _background.Graphics.DrawRect(0, 0, width, 1);
            _background.Graphics.EndFill();

            _list.Refresh();
            // Snap offsets are negated entry positions, rebuilt after the list re-lays out:
            // entries at X 0, 200 and 400 give snaps of 0, -200 and -400, each scrolling the
            // content left to bring that entry into view.
            for (int i = 0; i < _list.NumItems; ++i) SnapPoints[i].X = -_list.ItemAt(i).X;

            base.Resize(width, height);
        }

        private void SetLabels(string[] labels)
        {
            while(_list.NumItems > labels.Length) _list.PopItem(false);

            while(_list.NumItems < labels.Length)
            {
                var child = new TextBox(new TextBox.Format { Color = 0x0, Multiline = false, HeightAdjustment = TextBox.AdjustmentType.FitToText, Align= Engine.UI.Flash.Text.TextFormatAlign.Center, FontSize = _fontSize });
                // New entries take the pane's current unscaled width; Resize widens them again
                // later.
                child.Width = Width / ScaleX;
                _list.AddItem(child, false);
            }

            // Existing entries are reused and only renamed, and any surplus ones were popped
            // above.
            for(int i = 0; i < _list.NumItems; ++i) _list.ItemAt(i).Text = labels[i];
            _list.Refresh();

            // SnapPoints is reallocated with one point per entry, with Y left at zero.
            SnapPoints = new Vector2[_list.NumItems];
            for (int i = 0; i < _list.NumItems; ++i) SnapPoints[i].X = -_list.ItemAt(i).X;
        }

        private int IndexOf(object value)
        {
            // Equals is used, so a boxed value of the same enum member matches.
            for (int i = 0; i < _values.Length; ++i) if(_values.GetValue(i).Equals(value)) return i;
            return -1;
        }
    }

}
