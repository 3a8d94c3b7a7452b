/*
 * Wires BackButton's press handling. A tap can be bound to a goBack action through
 * ConfigureBackButton or to a Command through ReleaseCommand. The button also holds its controller
 * input, the last gamepad event handed to it, and its label and shadow text.
 */
using System;
using UserInterface.Menus.Options;

namespace UserInterface.Menus.Shared
{
    partial class BackButton
    {
        /// <summary>The button's label field.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield Text { get { return tf; } }

        public event Action Touched;

        /// <summary>The input that drives the button (null: none).</summary>
        public SharedComponents.UserInterface.Control.ControllerInput Controller { get; private set; }

        public void SetController(SharedComponents.UserInterface.Control.ControllerInput controller)
        {
            // The only way to set Controller, whose setter is private; the reference is stored as
            // given.
            Controller = controller;
        }

        public void CallOnRelease(Action<object> goBack)
        {
        }

        /// <summary>What a tap on the button does: goes back.</summary>
        public void ConfigureBackButton(Action goBack)
        {
            // Each call adds another handler to TouchTap, so calling ConfigureBackButton twice
            // runs goBack twice per tap. The sender and event arguments are ignored.
            TouchTap += (sender, e) => goBack();
        }

        /// <summary>The last gamepad input the screen handed to the button.</summary>
        public Ixtarex.Engine.InputManager.InputEventType inputEvent { get; set; }

        public void Destroy()
        {
        }

        public DB.Club.ID GetClubId()
        {
            return default;
        }

        public void Hide()
        {
        }

        public void Init(Action<object> goBack, object playBackCustomizationSound)
        {
        }

        public void NormalState()
        {
        }

        public void OnPress(object value0)
        {
        }

        public void SetAction(Action<object> loadPreviousMenu)
        {
        }

        public void SetAction(object pOINTER_END, ButtonAction buttonAction)
        {
        }

        public void SetLanguage()
        {
        }

        public void Show()
        {
        }

        public void SubscribeToLanguageChange()
        {
        }

        public void focus()
        {
        }

        public bool HasParameters { get; set; }

        /// <summary>
        /// Backing field for ReleaseCommand; writing it directly skips the SetInteraction binding
        /// the property setter performs.
        /// </summary>
        private Command releaseCommand;

        /// <summary>What releasing the button does (a tap executes it).</summary>
        public Command ReleaseCommand
        {
            get { return releaseCommand; }
            // The field is assigned before value.Execute is bound, so the property already holds
            // the new command even if the binding fails, for example on a null value.
            set { releaseCommand = value; SetInteraction(value.Execute, null); }
        }

        /// <summary>
        /// Null until assigned, so Text_Shadow.text cannot be read or written before the shadow
        /// object is set.
        /// </summary>
        public BackButton.Text_ShadowData Text_Shadow { get; set; }

        public class Text_ShadowData
        {
            public object text { get; set; }
        }
    }
}
