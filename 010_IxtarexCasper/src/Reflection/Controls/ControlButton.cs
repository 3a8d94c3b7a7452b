/*
 * Base row for the reflection controls: a fill, a border, a small accent bar and a left-aligned
 * label, stacked in one background clip. Width and Height keep the fill and border in step and
 * refit the label. State picks the background's frame label, and RequiresConfirmation decides
 * whether a Selected state is shown or replaced by Default. Subclasses override Resize to place
 * their own control beside the label.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;

namespace Ixtarex.Casper.Reflection.Controls
{
    public class ControlButton : Button
    {
        protected const float BasicHeight = 40;

        private readonly MovieClip _background;
        private readonly MovieClip _border;

        /// <summary>
        /// The label, and the sizes last given to Width and Height, are read by ResizeState and by
        /// subclass Resize overrides.
        /// </summary>
        protected readonly TextBox label;

        protected float width;
        protected float height;

        private bool _requiresConfirmation;

        public bool RequiresConfirmation
        {
            // Setting this true turns TriggerChanged off, and setting it false turns
            // TriggerChanged on.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => TriggerChanged = !(_requiresConfirmation = value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControlButton(int fontSize = 20)
        {
            // These two assignments are overridden by RequiresConfirmation = true at the end,
            // leaving TriggerChanged false and confirmation required.
            TriggerChanged = true;
            _requiresConfirmation = false;

            label = new TextBox
            {
                Y = 2,
                Size = fontSize,
                Font = "BookBerwick",
                ThicknessAntiAlias = 200,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            var fill = new Fill(0xE4EBF1, 100);
            var border = new Fill(0x328FD0, 100);
            _border = new MovieClip();
            _border.AddChild(border);
            _background = new MovieClip();
            _background.AddChild(fill);
            _background.AddChild(_border);
            _background.AddChild(new Fill(0x328FD0, 100)
            {
                Width = 10,
                Height = 2,
                Y = 19
            });
            _background.AddChild(label);
            AddChild(_background);

            RequiresConfirmation = true;
        }

        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _border.Width = _background.Width = width = value;
                ResizeState();
            }
        }

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _border.Height = _background.Height = height = value;
                ResizeState();
            }
        }

        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => label.Text = value;
        }

        public override string State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // When no confirmation is required, a request for Selected in any letter case
                // plays the Default frame instead.
                if (!_requiresConfirmation && string.Equals(value, "Selected", StringComparison.OrdinalIgnoreCase))
                    value = "Default";
                _background.GotoAndPlay(value, false, 0);
                ResizeState();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResizeState()
        {
            // The label gets the full width and the height less 4.
            label.Width = width;
            label.Height = height - 4;
            // The font size drops by 2 until the text fits; size-20 text measuring 130 against a
            // width of 120 tries 18, then 16, and so on.
            while (label.TextWidth > width)
                label.Size -= 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            Resize();
            // From here on, the stage's ReflectionControlResized event calls Resize, including
            // subclass overrides.
            Stage.ReflectionControlResized += Resize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Resize()
        {
            // Resize does nothing while off the stage.
            if (Stage == null)
                return;
            ResizeState();
        }
    }
}
