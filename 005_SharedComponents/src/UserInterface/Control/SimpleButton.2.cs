/*
 * Provides a tap target that shows a text label and, when enabled, hands a stored data object to a
 * stored action. The sized constructors draw a background rectangle and a single-line label before
 * the shared setup; the others create a label only when SetText first gets valid text.
 * ToggleButton flips its Selected state on each tap while it is on the stage and reports the new
 * value through Changed.
 */
using Ixtarex.Casper.Interaction;
using SharedComponents.UserInterface.Utils;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using SharedComponents.Localization;

namespace SharedComponents.UserInterface.Control {
    public class SimpleButton : MovieClip, IFastAccess {
        public Textfield tf;
        public object data;
        public Action<object> action;
        /// <summary>
        /// Flag for enabling or disabling interaction with the button: a disabled button performs no action.
        /// </summary>
        public bool Enabled = true;

        public SimpleButton () {
            init(null, null, null);
        }

        public SimpleButton (string text = null, object data = null, Action<object> action = null) {
            init(text, data, action);
        }

        public SimpleButton (string text = null, Action<object> action = null, object data = null) {
            init(text, data, action);
        }

        public SimpleButton (string text, float w, float h, Action<object> action = null, object data = null) {
            init(text, w, h, data, action);
        }

        public SimpleButton (string text, float w, float h, object data = null, Action<object> action = null) {
            init(text, w, h, data, action);
        }

        /// <summary>
        /// Text that IsValid rejects changes nothing and creates no label. With adjust set, the
        /// label width follows the rendered text width.
        /// </summary>
        public void SetText(string text, bool adjust = false) {
            if (text.IsValid()) {
                validateTextfield();
                tf.HtmlText = text;

                if (adjust) {
                    tf.Width = tf.TextWidth;
                }
            }
        }

        public void SetText(LocId locId, bool adjust = false) => SetText(locId.GetLocalizedString(), adjust);

        public void SetInteraction(Action<object> action, object data) {
            this.action = action;
            this.data = data;
        }

        public virtual void PerformAction() { if (Enabled) action?.Invoke(data); }

        private void init(string text, float w, float h, object data, Action<object> action) {
            // The label is assigned to tf before the shared init runs, so the later SetText call
            // reuses it rather than making a second one through validateTextfield.
            var back = this.AddChildren(new MovieClip()) as MovieClip;
            back.AddRect(w, h, 0x777777, 0x999999);
            tf = this.AddSingleLineLabel(text);
            init(text, data, action);
        }

        private void init(string text, object data, Action<object> action) {
            SetText(text);
            SetInteraction(action, data);
            // Taps land on the button itself rather than on its label or background.
            MouseChildren = false;
            MouseEnabled = true;
        }

        private void validateTextfield() {
            if (tf == null) {
                tf = this.AddSingleLineLabel(12);
                tf.X = tf.Y = 10;
            }
        }

        /// <summary>
        /// The object cast picks the overload whose fourth parameter is data; a plain null would
        /// fit both sized overloads.
        /// </summary>
        public static Func<string, float, float, SimpleButton> GenerateInstance = (text, w, h) => new SimpleButton(text, w, h, (object)null);
    }

    public class ToggleButton : Button, IFastAccess {

        public event ChangedHandler Changed;

        protected override void OnAddedToStage (object sender, EventArgs e) {
            base.OnAddedToStage(sender, e);
            // Subscribed once per add and removed once per removal, so a button re-added to the
            // stage toggles once per tap.
            TouchTap += ToggleSelected;
        }

        protected override void OnRemovedFromStage (object sender, EventArgs e) {
            base.OnRemovedFromStage(sender, e);
            TouchTap -= ToggleSelected;
        }

        private void ToggleSelected (object sender, TouchEventArgs e) {
            Selected = !Selected;
            Changed?.Invoke(this, Selected);
        }

        public delegate void ChangedHandler (ToggleButton sender, bool value);
    }
}
