/*
 * Root display clip of the user interface. It owns the menu stack, three sprite layers for menus,
 * pop-ups and debug output, the stats display, a global event dispatcher and a VFX manager. Its
 * protected virtual methods (Init, CreateLayers, CreateControls, RegisterMenus, ShowContent,
 * WaitForStage, OnRemovedFromStage) can each be replaced by a subclass. Private handlers receive
 * invite, match-connection, profile, language and touch events. Invite state lives in two private
 * flags, and a public ShowDebugMenu event lets outside code subscribe to debug-menu requests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debugging;
using Ixtarex.Casper.Localization;
using Ixtarex.Casper.Navigation;
using Ixtarex.CasperUI;
using Ixtarex.Engine;
using Ixtarex.Engine.Debugging;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.VFX;
using Game;
using SharedComponents.UserInterface.Diagnostics.Stats;
using Database = DB.Database;
using Jeeves;

namespace UserInterface.Managers
{
    public class RootManager : MovieClip, IFastAccess
    {
        /// <summary>
        /// Backing field for MenuStack; the getter returns exactly what the protected setter
        /// stored.
        /// </summary>
        private MenuStack menuStack;

        /// <summary>
        /// Public read, protected write: only RootManager and its subclasses can replace the menu
        /// stack.
        /// </summary>
        public MenuStack MenuStack
        {
            get
            {
                return this.menuStack;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.menuStack = value;
            }
        }

        /// <summary>
        /// Protected layer fields, so subclasses can create and fill these sprites directly.
        /// </summary>
        protected Sprite layer_menus;
        protected Sprite layer_popups;
        protected Sprite layer_debug;

        /// <summary>
        /// Get-only auto-properties have no setter, so they can be assigned only inside a
        /// RootManager constructor.
        /// </summary>
        public Sprite LayerPopUps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Sprite LayerMenus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Sprite LayerDebug
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Public field, so any code holding the root can reach the stats display directly.
        /// </summary>
        public Stats stats;
        private GlobalEventDispatcher globalEventDispatcher;

        /// <summary>
        /// Same access pattern as MenuStack: anyone can read it, but only this class and its
        /// subclasses can write it.
        /// </summary>
        public GlobalEventDispatcher GlobalEventDispatcher
        {
            get
            {
                return this.globalEventDispatcher;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.globalEventDispatcher = value;
            }
        }
        public Ixtarex.Engine.UI.VFX.VFXManager VfxManager;

        private Timer menuStackTimer;

        /// <summary>
        /// Both invite flags are private, so only RootManager's own methods can change them.
        /// </summary>
        private bool invitePending;

        private bool inviteAllowed;
        /// <summary>
        /// Custom accessors forward += and -= to the private showDebugMenu delegate. Several
        /// handlers can be combined this way, and each can be removed on its own.
        /// </summary>
        public event EventHandler ShowDebugMenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                this.showDebugMenu += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                this.showDebugMenu -= value;
            }
        }
        /// <summary>
        /// Null while no handler is subscribed, so code raising the event must check for null
        /// first.
        /// </summary>
        private EventHandler showDebugMenu;

        /// <summary>
        /// Static, so one map is shared by every RootManager instance rather than kept per object.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RootManager()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Init()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void ShowContent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateLayers()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateControls()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void RegisterMenus()
        {
        }

        /// <summary>
        /// Both parameters default to null, so the method can be called directly as well as
        /// attached as an event handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void WaitForStage(object sender = null, EventArgs e = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void GetPlayerProfile()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterCallbacks()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleInitializedInvite()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInviteInitialized(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMatchConnected(string resultJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnInviteAccepted(string responseJson)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuStackTimerTick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RootMeta_OnProfileLoaded(object sender, Game.BBRPlayerProfileData e)
        {
        }

        /// <summary>
        /// from is declared nullable while to is not, so a handler may receive no previous culture
        /// but always gets the new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLanguageChanged(Culture? from, Culture to)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        /// <summary>
        /// Explicit interface implementation: it can be called only through an IFastAccess
        /// reference, not through a RootManager variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
