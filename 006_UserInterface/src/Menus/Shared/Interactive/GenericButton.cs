/*
 * Base menu button that stores an action and payload for activate, back and the four move
 * directions. Each action runs only when the button is not deactivated, except back, which runs
 * only while touch input is enabled. Activate and Return route through PerformAction and
 * PerformReturnAction. When the multiple-languages DLC feature is implemented, the label Textfield
 * is found again before each state or text change.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using Ixtarex.Engine.Control;
using Ixtarex.Engine.Formats;
using Ixtarex.Engine.UI.Flash.Button;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using SharedComponents.UserInterface.Control;
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class GenericButton : Button, IInteractiveControl, IFastAccess
    {
        /// <summary>
        /// May be replaced by the child at "container/tf" each time validateTextfield runs.
        /// </summary>
        public Textfield tf = null;

        /// <summary>
        /// Payloads passed to the matching action below; for example, data goes to action and
        /// moveLeftData goes to leftAction.
        /// </summary>
        public object data = null;
        public object backData = null;
        public object moveLeftData = null;
        public object moveRightData = null;
        public object moveUpData = null;
        public object moveDownData = null;

        public Action<object> action = null;
        public Action<object> backAction = null;
        public Action<object> leftAction = null;
        public Action<object> rightAction = null;
        public Action<object> upaction = null;
        public Action<object> downAction = null;

        public bool IgnoreForTVOS = false;

        public override string State
        { 
            set {
                validateTextfield();
                base.State = value;
            }
         }

        public virtual void SetText(string text, bool adjust = false)
        {
            validateTextfield();
                            
            // If no textfield was found or assigned, the call does nothing.
            if (tf != null)
            {
                Text.SetText(tf, text, adjust);
            }
            
        }
        
        public void SetText(Ixtarex.Engine.LocId locId, bool adjust = false)
        {
            // Looks up the localized string and sends it through the virtual string overload, so
            // overrides of SetText still run.
            SetText(Localization.Instance.GetText(locId), adjust);
        }

        /// <summary>
        /// Omitted back arguments default to null, which clears any earlier backAction.
        /// </summary>
        public void SetInteraction(Action<object>action, object data, Action<object> backAction = null, object backData = null)
        {
            this.action = action;
            this.backAction = backAction;
            this.data = data;
            this.backData = backData;
        }

        public virtual void PerformAction()
        {
            // A "deactivated" state or a null action makes the press a no-op.
            if (this.State != "deactivated" && this.action != null )
            {
                this.action(data);
            }
        }

        public virtual void PerformReturnAction()
        {
            // Back skips the state check and depends on UIManager's touch-disabled flag instead.
            if (!UIManager.Instance.IsTouchDisabled && this.backAction != null )
            {
                this.backAction(backData);
            }
        }

        public virtual void PerformLeftAction()
        {
            if (this.State != "deactivated" && this.leftAction != null )
            {
                this.leftAction(moveLeftData);
            }
        }

        public virtual void PerformDownAction()
        {
            if (this.State != "deactivated" && this.downAction != null )
            {
                this.downAction(moveDownData);
            }
        }

        public virtual void PerformRightAction()
        {
            if (this.State != "deactivated" && this.rightAction != null )
            {
                this.rightAction(moveRightData);
            }
        }

        public virtual void PerformUpAction()
        {
            if (this.State != "deactivated" && this.upaction != null )
            {
                this.upaction(moveUpData);
            }
        }

        /// <summary>
        /// Activate and Return are the interactive-control entry points and keep the same guards as
        /// the Perform methods.
        /// </summary>
        public void Activate()
        {
            PerformAction();
        }

        public void Return()
        {
            PerformReturnAction();
        }

        public void Select()
        {
            Selected = true;
        }

        /// <summary>
        /// playSound is not passed on.
        /// </summary>
        public void Deselect(bool playSound = true)
        {
            Selected = false;
        }

        public void Hover()
        {

        }

        public void RemoveHover()
        {

		}

        private void validateTextfield()
        {
            // Without the multiple-languages feature, tf keeps whatever was assigned.
            if (Game.AssetData.IsDLCImplemented(Game.DLCFeatureRequirements.MultipleLanguages))
            {
                tf = FindChildInMovieClip<Textfield>("container/tf");
            }
        }
    }
}
