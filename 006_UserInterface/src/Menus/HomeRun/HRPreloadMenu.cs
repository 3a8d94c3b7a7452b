/*
 * Shows a preload animation for the home-run mode, then moves to the home-run navigation menu when
 * the animation allows it. Its three display children are looked up by name once, in the
 * constructor. While listeners are attached, each enterFrame of the animation checks its
 * enableMoveMenu flag, so navigation happens on the first frame where that flag is true. The back
 * button returns to the previous menu.
 */
#region

using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Results;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Utilities;

#endregion

namespace UserInterface.Menus.HomeRun
{

    public partial class HRPreloadMenu : MenuPlus, IFastAccess
    {
        public static string ANIM_END;

        private readonly NavButton _btnBack;
        private readonly PreloadAnimation _preloadAnimation;
        private readonly ResultsBackground _background;

        public HRPreloadMenu() : base(GameMenu.HRPreload)
        {
            // Fetches and sets up child clips by their stage names; they are readonly and reused
            // on every show.
            this._background = (ResultsBackground)this.GetAndSetupDisplayObject<ResultsBackground>("background");
            this._btnBack = (NavButton)this.GetAndSetupDisplayObject<NavButton>("btn_back");
            this._preloadAnimation = (PreloadAnimation)this.GetAndSetupDisplayObject<PreloadAnimation>("preload_animation");
        }

        public override void Dispose()
        {
        }

        public override void SetLanguage()
        {
            this._btnBack.SetText(this.GetLocalizedText("loc_button_back"));
            this.GetSelectedPlayer();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // Stretches the background to the stage aspect ratio at its current height. On a
            // 1920x1080 stage, a 1080-high background gets width 1920 and a 1000-high one about
            // 1777.8.
            this._background.width = (float)((double)this.GetStageWidth() / (double)this.GetStageHeight() * (double)this._background.height);
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            // Localizes and lays out first, then hides the back button without animation on each
            // show.
            this.SetLanguage();
            this.UpdateLayout();
            this._btnBack.HideNoAnimation();
            this.GetSelectedPlayer();
        }

        protected override void ShowComplete(Type previousMenu)
        {
            base.ShowComplete(previousMenu);
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
        }

        protected override void AddListeners()
        {
            base.AddListeners();
            // Checks the animation on every frame; RemoveListeners detaches this again.
            this._preloadAnimation.AddEventListener("enterFrame", new Action<MovieClip>(this.MoveToGame), true);
            this.TouchTap += this.HRGameOverMenu_TouchTap;
        }

        protected override void RemoveListeners()
        {
            base.RemoveListeners();
            this._preloadAnimation.RemoveEventListener("enterFrame", new Action<MovieClip>(this.MoveToGame));
            this.TouchTap -= this.HRGameOverMenu_TouchTap;
        }

        protected override void SetUpButtonsActions()
        {
            this._btnBack.OnPress(new Action<object>(this.PressBack));
        }

        private void GetSelectedPlayer()
        {
        }

        private void MoveToGame(Ixtarex.Engine.UI.Flash.Display.MovieClip movie)
        {
            // Navigation waits until the animation sets enableMoveMenu.
            if (this._preloadAnimation.enableMoveMenu)
            {
                MenuManager.ChangeMenuTo(GameMenu.HRNavigationMenu);
            }
        }


        private void PressBack(object obj)
        {
            // Back goes through the menu manager's history.
            MenuManager.BackMenu();
        }

        
        private void HRGameOverMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }
    }
}
