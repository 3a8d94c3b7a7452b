/*
 * Defines a MenuPlus subclass that also implements IFastAccess. Its instance state is a MovieClip,
 * a ReconnectPanel and a bool. It overrides the base menu's language, resize, show, hide, listener
 * and button-setup hooks. It adds private handlers for a touch tap and a connection-status game
 * event, and a quit check with its confirmation step.
 */
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Interactive;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using UserInterface.Menus.Options;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.Reconnect
{
    public class ReconnectMenu:MenuPlus,IFastAccess
    {
        readonly MovieClip _background;
        readonly ReconnectPanel _reconnect;
        /// <summary>
        /// Has no initializer, so a new instance starts with embedded set to false.
        /// </summary>
        bool embedded;
        public ReconnectMenu() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference) { }
        /// <summary>
        /// Omitting the argument passes null; ShowComplete has no default, so its callers must
        /// supply a Type argument, which may itself be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(Type previousMenu = null) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(Type previousMenu) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(Type nextMenu = null) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetUpButtonsActions() { }
        /// <summary>
        /// Takes an event, a sender id and args, unlike the (object, TouchEventArgs) shape of the
        /// tap handler below, so the two cannot stand in for each other as delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnConnectionStatusChanged(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PauseMenu_TouchTap(object sender, TouchEventArgs touchEvent) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CloseMenu() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CheckQuit() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnQuitConfirmed(object obj) { }
        /// <summary>
        /// Explicit implementation, so it is callable only through an IFastAccess reference; a
        /// value-type argument is boxed into value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        /// <summary>
        /// Static, so one map serves all ReconnectMenu instances; the same-named fields in the
        /// other types here are separate dictionaries.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
