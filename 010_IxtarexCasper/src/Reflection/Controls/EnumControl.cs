/*
 * Vertical scrolling list of an enum's member names over a light fill that also serves as its
 * mask. The constructor builds one text entry per member in Enum.GetValues order. Assigning Value
 * normalises it to the enum type and recolours the entries, so the selected one is white and the
 * rest dark. It then relabels each entry, shrinking its font until it fits the background width.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    class EnumControl : ScrollPane
    {
        private readonly MovieClip _background;
        private readonly DisplayList<TextBox> _list;
        /// <summary>
        /// Member values are kept in the same order as the names and the list entries, so index i
        /// links all three.
        /// </summary>
        private readonly Array _values;
        private readonly int _fontSize;

        /// <summary>
        /// The selected member; it stays null until Value is first assigned.
        /// </summary>
        private object _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumControl(Type type, int fontSize)
        {
            _fontSize = fontSize;
            _values = Enum.GetValues(type);
            var names = Enum.GetNames(type);
            _list = new DisplayList<TextBox>();
            for (var i = 0; i < _values.Length; i++)
            {
                var obj = _values.GetValue(i);
                var text = new TextBox()
                {
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Text = names[i],
                    Font = "BookBerwick",
                    Size = fontSize
                };
                _list.Add(text);
                if (obj.Equals(_value))
                {
                    text.Color = 0xFFFFFF;
                }
            }

            Orientation = Orientation.Vertical;

            _background = new MovieClip();
            _background.AddChild(new Fill(0xE4EBF1, 100));
            MaskClip = _background;
            Content.AddChild(_list);
            AddChild(_background);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh(bool animated = false)
        {
            base.Refresh(animated);
            // With no selection, only the base refresh runs and the colours stay as they are.
            if (_value == null)
                return;
            for (var i = 0; i < _list.Count; i++)
            {
                _list[i].Color = _value.Equals(_values.GetValue(i)) ? 0xFFFFFF : 0x2D3942;
            }
        }

        public object Value
        {
            get => _value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // == on object compares references, so a newly boxed but equal member still goes
                // through the full update; assigning null while nothing is selected returns here.
                if (value == _value)
                    return;
                // Parsing the value's string form produces an instance of the value's own enum
                // type, which Refresh compares with the stored members.
                _value = Enum.Parse(value.GetType(), value.ToString());
                Refresh();
                // Assumes the name array has at least as many entries as the list.
                SetLabels(Enum.GetNames(value.GetType()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height)
        {
            _background.Width = width;
            _background.Height = height;
            _list.Width = topMask.Width = width;
            MaskSize = 3;

            ResizeContent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLabels(string[] labels)
        {
            for (var i = 0; i < _list.Count; i++)
            {
                var text = _list[i];
                text.Text = labels[i];
                // Each label's font is reset to the configured size before shrinking, so shrinking
                // from an earlier call does not carry over.
                text.AutoSize();
                text.Size = _fontSize;
                while (text.TextWidth > _background.Width)
                    text.Size -= 2;
            }
        }
    }
}
