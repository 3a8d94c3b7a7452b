/*
 * Substitute menu that lists up to three replacement pitchers beside the current one. SetLanguage
 * triggers SetUpData, which asks the team service for the current, available and unavailable
 * pitchers. The current-pitcher callback fills the current card, the stats block, the first
 * panel's pitcher view and the 3D model. The available-pitchers callback fills the three panels,
 * and the unavailable one sets substitutionHappened. SetUpButtonsActions builds the panels list
 * that SetLanguage and the listener methods iterate, so it has to run first. Every exit returns to
 * the stored previous menu.
 */
using Ixtarex.Aspects;
using System;
using System.Runtime.CompilerServices;
using UnityComponent = UnityEngine.Component;

using System.Collections.Generic;

using UnityEngine;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Rooms;
using static UserInterface.Utils;
using System.Linq;
using Ixtarex.Engine.Tweening;
using Game;
using UserInterface.HUD.Pitching;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Core.Navigation;

namespace UserInterface.Menus.Substitute
{
    using SharedComponents;

    public partial class SubstituteMenu : MenuPlus
    {
        public BackButton btnBack;
        public MenuTitle menuTitle;

        public SubstituteCurrentPitcher currentPitcher;
        public SubstituteCurrentPitcherStats currentPitcherStats;

        public MovieClip bigLeftLoader;

        public SubstitutePanel panel1;
        public SubstitutePanel panel2;
        public SubstitutePanel panel3;

        public Countdown countdown;

        public MovieClip slantsRightBackground;

        /// <summary>
        /// Set by CheckSubsAlreadyUsed: true when the unavailable-pitchers list is non-empty.
        /// </summary>
        private bool substitutionHappened = false;

        private List<SubstitutePanel> panels;

        private int panelIndex = 0;

        /// <summary>
        /// When true, ShowComplete and Hide skip the hub-rendering and tap-registration triggers.
        /// </summary>
        private bool embedded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubstituteMenu()            
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            base.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
            // Each language change requests all pitcher data from the team service again, not just
            // the text.
            SetUpData();
            panels.ForEach((p) =>
            {
                p.SetLanguage();
                p.pitcher.SetLanguage();
            });
            // menuTitle is only subscribed, while the back button and fatigue bar are also
            // refreshed at once with SetLanguage.
            menuTitle.SubscribeToLanguageChange();

            btnBack.SubscribeToLanguageChange();
            btnBack.SetLanguage();

            currentPitcherStats.fatigueBar.SubscribeToLanguageChange();
            currentPitcherStats.fatigueBar.SetLanguage();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Show(Type previousMenu = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowComplete(Type previousMenu)
        {
            base.ShowComplete(previousMenu);

            // An embedded menu stops here; only a standalone one enables hub rendering and
            // registers for taps.
            if (embedded)
            {
                return;
            }

            // The payload tags the trigger with the substitute location and this menu; Hide sends
            // an equal payload to disable rendering.
            object param = new UpfrontData(Location.SubstituteMenu, this);

            InputService.TouchService.Trigger(TouchEvent.ENABLE_HUB_RENDERING, param);
            InputService.TouchService.Trigger(TouchEvent.REGISTER_FOR_TAP, typeof(SubstituteMenu));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Hide(Type nextMenu = null)
        {
            // Mirrors ShowComplete: disable and unregister go out only when not embedded, but the
            // back button is hidden either way and AddListeners shows it again.
            base.Hide(nextMenu);

            if (!embedded)
            {
            	object param = new UpfrontData(Location.SubstituteMenu, this);

                InputService.TouchService.Trigger(TouchEvent.DISABLE_HUB_RENDERING, param);
                InputService.TouchService.Trigger(TouchEvent.UNREGISTER_FOR_TAP, typeof(SubstituteMenu));
            }

            btnBack.Hide();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HideComplete(Type nextMenu)
        {
            base.HideComplete(nextMenu);

            // The AthletesSubstituted subscription made in AddListeners is dropped here, after the
            // hide completes, not in RemoveListeners.
            GameEvent substituted = GameEvents.Gameplay.AthletesSubstituted;
            substituted.Unsubscribe(this.OnMatchEndedReceived);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddListeners()
        {
            btnBack.Show();
            // Since there was no btnBack.Hide() there was no need to add the listener, so btnBack.Hide() is called in Hide and btnBack.Show() here
            // This way btnBack will be visible when returning to this menu, while the "ok" button ( btnBack ) will not be visible when touching the Hub
            TouchEventArgs touchEvent = new TouchEventArgs(null);
            // Whatever GetEventHandlers returns for TouchTap is attached to the back button;
            // RemoveListeners requests the same set and detaches it.
            foreach (EventArgsDelegate eventHandler in GetEventHandlers(touchEvent, "TouchTap"))
            {
                btnBack.TouchTap += eventHandler;
            }

            panels.ForEach(p => p.Enable());

            GameEvent substituted = GameEvents.Gameplay.AthletesSubstituted;
            // A completed substitution sends the menu back through OnMatchEndedReceived and
            // GoBack.
            substituted.Subscribe(this.OnMatchEndedReceived);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveListeners()
        {
            TouchEventArgs touchEvent = new TouchEventArgs(null);
            foreach (EventArgsDelegate eventHandler in GetEventHandlers(touchEvent, "TouchTap"))
            {
                btnBack.TouchTap -= eventHandler;
            }

            // Panels are disabled before the base class removes its own listeners.
            panels.ForEach(p => p.Disable()); base.RemoveListeners();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetUpButtonsActions()
        {
            base.SetUpButtonsActions();
            // The panel order here fixes the index each panel gets, both in SetUpButtonActions and
            // in SetPitchersData.
            panels = new[] { panel1, panel2, panel3 }.ToList();

            for (int n = 0; n < panels.Count; n++)
            {
                SetUpButtonActions(panels[n], n);
            }
        }

        #region Utils
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUpData()
        {
            TeamService team = UiService.teamService;
            // Three separate requests: the current pitcher, the available pitchers for the panels,
            // and the unavailable pitchers that decide substitutionHappened.
            team.RetrieveCurrentPitcherWithStats(0, this.SetCurrentPitcher);
            team.RetrieveAvailablePitchersWithStats(this.SetPitchersData);
            team.RetrieveUnavailablePitchersWithStats(this.CheckSubsAlreadyUsed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitchersData(object obj)
        {
            List<AthleteListElementData> data = obj as List<AthleteListElementData>;

            // Panels past the end of the list get null, which SetPanelStats turns into a blanked
            // pitcher view; two available pitchers fill panels 0 and 1 and blank panel 2.
            for (int n = 0; n < panels.Count; n++)
            {
                AthleteListElementData elem = (data.Count > n) ? data[n] : null;
                SetPanelStats(elem, n);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckSubsAlreadyUsed(object obj)
        {
            List<AthleteListElementData> data = (List<AthleteListElementData>)obj;
            // Any unavailable pitcher counts as an earlier substitution; SubstitutionOptionChanged
            // is then called with fixed arguments.
            substitutionHappened = data.Count > 0 ? true : false;
            SubstitutionOptionChanged(0, true, false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Set3DModel()
        {
            new Upfront3DSetupChangePitcherHelper(currentPitcher).Do();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurrentPitcher(object obj)
        {
            UiService.teamService.SelectAthlete(0);
            AthleteCardDetailsData data = (AthleteCardDetailsData)obj;
            Game.BBRPlayerProfileData playerData = UiService.playerProfileService.GetUserProfile();
            currentPitcher.SetData(data);
            currentPitcherStats.SetData(data);

            //adding check, since sometimes, they are not ready
            if (panel1 != null)
                panel1.pitcher.SetData(data, playerData);
            // The 3D model is set up from currentPitcher only after its card data has been
            // applied.
            Set3DModel();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPanelStats(AthleteListElementData data, int index)
        {
            // SelectOption runs for every index, including empty slots, before the panel is
            // filled.
            SelectOption(index);
            if (data != null)
            {
                // Each list element is wrapped in a new AthleteCardDetailsData and passed with the
                // user profile, which the pitcher card uses for its star average.
                panels[index].SetData(new AthleteCardDetailsData(data), UiService.playerProfileService.GetUserProfile());
            }
            else
            {
                // Only the pitcher view is cleared for an empty slot; the handedness clip keeps
                // whatever state it had before.
                panels[index].pitcher.SetData(null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCurrentPlayerStats(AthleteListElementData data)
        {
            if (data != null)
            {
                currentPitcher.SetData(new AthleteCardDetailsData(data));
                currentPitcherStats.SetData(new AthleteCardDetailsData(data));
            }
            else
            {
                currentPitcher.SetData(null);
                currentPitcherStats.SetData(null);
            }
            Set3DModel();
        }
        #endregion

        #region Actions
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubstituteMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            SubMenuForceClosedExit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        {
            // The event arguments are ignored; any AthletesSubstituted event exits the menu.
            GoBack(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeOption(object param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapPlayers(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoBack(object obj)
        {
            SubMenuForceClosedExit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubMenuForceClosedExit()
        {
            // previousMenuMode must hold a value here because .Value is read; it is cleared
            // afterwards, once the menu change has been requested.
            ChangeMenuTo(previousMenuMode.Value, previousMenuData);
            previousMenuMode = null;
        }
        #endregion
    }
}
