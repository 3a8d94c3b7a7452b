/*
 * Defines a MenuPlus-based menu holding a center holder, a background, a tab-style continue
 * button, a title, five fixed panes, a list of panes and a close flag. It overrides the MenuPlus
 * show, hide, resize, language and listener hooks. It also adds a tap handler, a close action, an
 * item setter and an Init that takes an untyped parameter.
 */
using System.Collections.Generic;
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewMenu : MenuPlus
    {
        /// <summary>
        /// Public, unlike the other clips, so other code can reach it directly.
        /// </summary>
        public MovieClip centerHolder;

        private readonly MovieClip _background;
        private readonly TabButton _continueButton;
        private readonly WhatsNewTitle _title;
        /// <summary>
        /// The five panes are readonly and cannot be swapped after construction, while the newPanes
        /// list field can be reassigned.
        /// </summary>
        private readonly WhatsNewPane _new1;
        private readonly WhatsNewPane _new2;
        private readonly WhatsNewPane _new3;
        private readonly WhatsNewPane _new4;
        private readonly WhatsNewPane _new5;

        private List<WhatsNewPane> newPanes;
        private bool closeToMain;

        public WhatsNewMenu()
        {
        }

        public override void SetLanguage()
        {
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        protected internal override void Show(System.Type previousMenu = null)
        {
        }

        protected override void ShowComplete(System.Type previousMenu)
        {
        }

        protected internal override void Hide(System.Type nextMenu = null)
        {
        }

        protected override void HideComplete(System.Type nextMenu)
        {
        }

        protected override void AddListeners()
        {
        }

        protected override void RemoveListeners()
        {
        }

        protected override void SetUpButtonsActions()
        {
        }

        private void WhatsNewMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        private void CloseMenu(object obj)
        {
        }

        private void SetItems(List<WhatsNe> data)
        {
        }

        private void Init(object param)
        {
        }
    }
}
