/*
 * Shows one of two clips to mark an on or off state and flips it on each tap while on the stage.
 * The sized constructor builds both clips with their labels. The parameterless one builds none, so
 * the clips and labels must be assigned before Selected changes or the label setters run. Tap
 * handling is attached when the box joins the stage and detached when it leaves.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Utils;

namespace SharedComponents.UserInterface.Control {
    public class SimpleCheckBox : MovieClip, IFastAccess {
        public MovieClip selectedClip;
        public Textfield selectedLabel;
        public MovieClip unselectedClip;
        public Textfield unselectedLabel;
        public object data;
        private bool selected;
        public bool Selected {
            get => selected;
            // Assigning the current value does nothing, so the clips' visibility is touched only
            // on a real change.
            set {
                if (value != selected) {
                    selected = value;
                    selectedClip.Visible = value;
                    unselectedClip.Visible = !value;
                }
            }
        }

        public SimpleCheckBox () {
            init();
        }

        public SimpleCheckBox (string selectedText, string unselectedText, float w, float h) {
            selectedClip = this.AddChildren(new MovieClip()) as MovieClip;
            selectedClip.AddRect(w, h, 0x777777, 0x999999);
            selectedLabel = selectedClip.AddSingleLineLabel(selectedText);

            unselectedClip = this.AddChildren(new MovieClip()) as MovieClip;
            unselectedClip.AddRect(w, h, 0x777777, 0x999999);
            unselectedLabel = unselectedClip.AddSingleLineLabel(unselectedText);

            init();
        }

        public void SetBothLabels(string text) {
            SetSelectedText(text);
            SetUnselectedText(text);
        }

        public void SetSelectedText(string text) => selectedLabel.HtmlText = text;

        public void SetUnselectedText(string text) => unselectedLabel.HtmlText = text;

        /// <summary>
        /// Returns the new state, which is the value of the assignment.
        /// </summary>
        public bool Toggle() => Selected = !Selected;

        private void init() {
            MouseChildren = false;
            MouseEnabled = true;
            AddedToStage += CheckBox_AddedToStage;
        }

        /// <summary>
        /// Unsubscribes from AddedToStage straight away, so the tap handler is attached once per
        /// add. The removal handler subscribes to AddedToStage again, so adding it back to the
        /// stage subscribes TouchTap again.
        /// </summary>
        private void CheckBox_AddedToStage (object sender, EventArgs e) {
            AddedToStage -= CheckBox_AddedToStage;
            RemovedFromStage += CheckBox_RemovedFromStage;
            TouchTap += CheckBox_TouchTap;
        }

        /// <summary>
        /// Mirrors the add handler: it drops the tap subscription and re-arms AddedToStage, so each
        /// stage visit holds one tap handler.
        /// </summary>
        private void CheckBox_RemovedFromStage (object sender, EventArgs e) {
            RemovedFromStage -= CheckBox_RemovedFromStage;
            TouchTap -= CheckBox_TouchTap;
            AddedToStage += CheckBox_AddedToStage;
        }

        private void CheckBox_TouchTap (object sender, TouchEventArgs touchEvent) => Toggle();

        /// <summary>
        /// The factory uses the sized constructor, so boxes made through it have both clips.
        /// </summary>
        public static Func<string, string, float, float, SimpleCheckBox> GenerateInstance = (selectedText, unselectedText, w, h)
            => new SimpleCheckBox(selectedText, unselectedText, w, h);
    }
}
