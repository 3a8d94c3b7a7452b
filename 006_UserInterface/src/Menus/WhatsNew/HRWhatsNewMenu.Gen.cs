/*
 * A MenuPlus subclass implementing IFastAccess. It holds a background clip, a public centerHolder
 * clip, a continue NavButton, a WhatsNewTitle and three WhatsNewPane fields, plus a list of panes
 * and a closeToMain flag. It overrides the language, resize, show, hide, both completion hooks,
 * listener and button-setup hooks. It adds a touch handler, a close handler and an Init step, and
 * SetItems takes a list of DB.WhatsNewEvolutio records.
 */
using UserInterface.Core;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.WhatsNew
{
    public class HRWhatsNewMenu:MenuPlus,IFastAccess
    {
        readonly MovieClip _background;
        public MovieClip centerHolder;
        readonly NavButton _continueButton;
        readonly WhatsNewTitle _title;
        /// <summary>
        /// The three panes are readonly, so their references can be set only during construction;
        /// newPanes below is not readonly and can be reassigned at any time.
        /// </summary>
        readonly WhatsNewPane _new1;
        readonly WhatsNewPane _new2;
        readonly WhatsNewPane _new3;
        List<WhatsNewPane> newPanes;
        /// <summary>
        /// Starts false on each new instance.
        /// </summary>
        bool closeToMain;
        public HRWhatsNewMenu() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(Type previousMenu = null) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(Type previousMenu) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(Type nextMenu = null) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HideComplete(Type nextMenu) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetUpButtonsActions() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WhatsNewMenu_TouchTap(object sender, TouchEventArgs touchEvent) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CloseMenu(object obj) { }
        /// <summary>
        /// The element type is written as DB.WhatsNewEvolutio because this file has no using DB
        /// directive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetItems(List<DB.WhatsNewEvolutio> data) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init(object param) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
