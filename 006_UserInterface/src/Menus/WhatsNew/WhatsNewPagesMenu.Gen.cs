/*
 * A MenuPlus subclass implementing IFastAccess. It holds a background clip, previous and next
 * TabButtons, a WhatsNewTitle, a WhatsNewPages child and a public centerHolder clip. It overrides
 * the language, resize, show, hide, both completion hooks, listener and button-setup hooks. It
 * adds a touch handler and object-parameter handlers for next slide, previous slide, close and
 * Init. Two floats and a closeToMain flag are its mutable state.
 */
using Ixtarex.Casper.Display;
using UserInterface.Core;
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
    public class WhatsNewPagesMenu:MenuPlus,IFastAccess
    {
        readonly MovieClip _background;
        readonly TabButton _btnPrev;
        readonly TabButton _btnNext;
        readonly WhatsNewTitle _title;
        readonly WhatsNewPages _whatsNewPages;
        public MovieClip centerHolder;
        /// <summary>
        /// Not readonly, unlike the buttons, so these can change after construction; both start at
        /// 0.
        /// </summary>
        float btnNextX;
        float btnPrevX;
        /// <summary>
        /// Starts false on each new instance.
        /// </summary>
        bool closeToMain;
        public WhatsNewPagesMenu() { }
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
        /// <summary>
        /// Same name and signature as the touch handler in HRWhatsNewMenu, but a separate private
        /// method of this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WhatsNewMenu_TouchTap(object sender, TouchEventArgs touchEvent) { }
        /// <summary>
        /// Takes an object argument like CloseMenu and Init, so these handlers share one signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void NextSlide(object obj) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void PrevSlide(object obj) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CloseMenu(object obj) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init(object param) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
