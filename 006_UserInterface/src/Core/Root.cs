/*
 * A base for root display clips that turns off mouse input and gives subclasses a helper to
 * register menu types with a stack. Its two stage handlers swap each other in and out, so each one
 * fires once per entry to or exit from the stage. Subclasses that override either handler must
 * call base to keep that swap working.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Loading.Battle;

namespace UserInterface.Core
{
    public abstract class Root : MovieClip, IFastAccess
    {
        protected Root()
        {
            AddedToStage += OnAddedToStage;
            MouseEnabled = false;
        }

        /// <summary>
        /// When a path is given, it calls GetFile for that path and discards the result. It then
        /// registers the type on the stack with its container.
        /// </summary>
        protected void RegisterMenuType(MenuStack menuStack, Type menuType, DisplayObjectContainer container, string path = null)
        {
            if (path != null)
            {
                FlashEngine.Instance.GetFile(path);
            }
            menuStack.RegisterMenuType(menuType, container);
        }

        protected virtual void OnAddedToStage(object sender, EventArgs e)
        {
            // Unsubscribing here and resubscribing on removal keeps at most one of the two
            // handlers attached.
            AddedToStage -= OnAddedToStage;
            RemovedFromStage += OnRemovedFromStage;
        }

        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
            RemovedFromStage -= OnRemovedFromStage;
            AddedToStage += OnAddedToStage;
        }
    }
}
