using System;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Options
{
    /// <summary>The scroller as the challenge popup drives it: a slider with a value between min and max, a minus and
    /// a plus button, and whether it is sliding in/out.</summary>
    public partial class Scroller
    {
        /// <summary>True while the scroller is showing (slid in).</summary>
        public bool sliding { get; set; }

        public ScrollerSlider slider { get; set; } = new ScrollerSlider();

        public StepButton minusButton { get; set; } = new StepButton();

        public StepButton plusButton { get; set; } = new StepButton();

        /// <summary>A value kept between min and max; writing it raises scroll.</summary>
        public class ScrollerSlider
        {
            private float current;

            public float min { get; set; }

            public float max { get; set; } = 1;

            public event Action<object> scroll;

            public float value
            {
                get { return current; }
                set
                {
                    current = Math.Clamp(value, min, Math.Max(min, max));
                    scroll?.Invoke(this);
                }
            }
        }

        /// <summary>A button clip whose tap raises OnClick with the button.</summary>
        public class StepButton : MovieClip
        {
            public event Action<object> OnClick;

            public StepButton()
            {
                TouchTap += (sender, e) => OnClick?.Invoke(this);
            }
        }
    }
}
