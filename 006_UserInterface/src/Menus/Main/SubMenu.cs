/*
 * Shows one sub menu with four SubMenuButtons, a coming-soon button and TeamButtons. The
 * constructor clears children, lists btn1 to btn4, forwards teamButtons' events and creates a
 * timer with a random period. Each tick animates a random button while the menu has a parent.
 * SetData stores currentData, resets the buttons, runs Layout and shows the menu. SetLabels and
 * CheckButtonsForNewMarkerks later turn markers on or off from currentData.
 */
using Ixtarex.Engine.LocIds;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;
using Newtonsoft.Json;

namespace UserInterface.Menus.Main
{
    public partial class SubMenu : MovieClip, IFastAccess
    {
        private Textfield title;
        private Textfield subTitle;

        private SubMenuButton btn1;
        private SubMenuButton btn2;
        private SubMenuButton btn3;
        private SubMenuButton btn4;

        private ComingSoonButton comingSoonButton;

        private TeamButtons teamButtons;

        /// <summary>
        /// In seconds. The constructor multiplies by 1000, and Random.Next excludes its upper
        /// bound, so the Timer gets a value from 3000 to 6999.
        /// </summary>
        const int MIN_SECONDS_BETWEEN_BUTTON_ANIMATION = 3;
        const int MAX_SECONDS_BETWEEN_BUTTON_ANIMATION = 7;

        public SubMenuData currentData;

        /// <summary>
        /// buttons[i] is button i+1. Index i of descriptionButtonsData maps to it, and Timer_Tick
        /// picks from it.
        /// </summary>
        private readonly List<SubMenuButton> buttons;

        TeamButtons.BackPressedDelegate pressBackDelegate;

        public event TeamButtons.CustomizeMenuLoadedDelegate CustomizeMenuLoaded;
        public event TeamButtons.TeamUpdatedDelegate TeamUpdated;
        public event TeamButtons.BackPressedDelegate BackPressed;

        int trainingPointsTally;
        MainBridgeComponent mainBridge;

        Timer timer;
        /// <summary>
        /// Recomputed for the Achievements hidden button on each check: true when at least one
        /// manual page is flagged new.
        /// </summary>
        bool m_showNewMarkerForManual = false;

        public void UpdateButtons()
        {
        }

        public void Init()
        {
        }

        public void SetLabels(DB.Database database, Game.BBRPlayerProfileData playerProfile)
        {
            // Update new markers
            if (currentData != null)
            {
                // Markers are refreshed only after SetData has stored currentData. Before that,
                // SetLabels changes none.
                CheckButtonsForNewMarkerks(currentData);
            }
        }
        public SubMenu()
        {
            RemoveAllObjects();
            

            // The insertion order defines the index mapping used by the marker checks and the tick
            // handler.
            buttons = new List<SubMenuButton>();
            buttons.Add(btn1);
            buttons.Add(btn2);
            buttons.Add(btn3);
            buttons.Add(btn4);

            teamButtons.DisplayMenuType = TeamButtons.MenuType.MainMenu;

            // The stored delegate is the instance added to teamButtons.BackPressed below.
            pressBackDelegate = PressBackFromTeam;

            // Each teamButtons event is caught here and re-raised through this class's own event
            // of the same name.
            teamButtons.CustomizeMenuLoaded += LoadCustomizeMenu;
            teamButtons.TeamUpdated += UpdateTeam;
            teamButtons.BackPressed += pressBackDelegate;

            // Start timer
            this.timer = new Timer((uint)new System.Random().Next(
                MIN_SECONDS_BETWEEN_BUTTON_ANIMATION * 1000,
                MAX_SECONDS_BETWEEN_BUTTON_ANIMATION * 1000), 0u);

            // Ticks drive the random button animation, and AddedToStage is routed to
            // SubMenu_AddedToStage.
            timer.OnTick += Timer_Tick;
            this.AddedToStage += SubMenu_AddedToStage;
        }

        /// <summary>
        /// Requires data with non-null button lists. Entries past the fourth button are ignored.
        /// </summary>
        public void CheckButtonsForNewMarkerks(SubMenuData data)
        {
            // Mark training points as seen
            if (data.seenTrainingPoints || data.trainingPointsUpdated)
            {
                // SetTrainingPointsCount(0) runs once per description entry: three entries give
                // three calls, and an empty list gives none.
                foreach (var item in data.descriptionButtonsData)
                {
                    SetTrainingPointsCount(0);
                }
                // Clearing both flags means the reset happens again only after one of them is set
                // anew.
                data.seenTrainingPoints = false;
                data.trainingPointsUpdated = false;
            }

            // Check generic buttons new markers
            for (int i = 0; i < data.descriptionButtonsData.Count; i++)
            {
                int index = i;
                var buttonData = data.descriptionButtonsData[index];    

                // A Server marker with a colour leaves the button as it is. A Local marker with a
                // colour turns it on. Every other case turns it off.
                if (buttonData.NewMarker == DescriptionButtonData.NewMarkerType.Server &&  buttonData.NewMarkerColor != DescriptionButtonData.NewMarkerColorType.None)
                {
                  
                }
                else if (buttonData.NewMarker == DescriptionButtonData.NewMarkerType.Local && buttonData.NewMarkerColor != DescriptionButtonData.NewMarkerColorType.None)
                {                                                  
                    // Altrimerti metti il marker
                    if (index < buttons.Count)
                        buttons[index].SetNewMarker(true);               
                }
                else if (index >= 0 && index < buttons.Count)
                {
                   
                    // Entries past the fourth are skipped: index 4 against four buttons changes
                    // nothing.
                    buttons[index].SetNewMarker(false);
                }
            }

            // Check hidden buttons new markers
            foreach (var customButton in data.hiddenButtonsData)
            {
                // Same Server/Local split as above, except that a Local marker with a colour also
                // leaves a hidden button unchanged.
                if (customButton.Value.NewMarker == DescriptionButtonData.NewMarkerType.Server &&  customButton.Value.NewMarkerColor != DescriptionButtonData.NewMarkerColorType.None)
                {
                    
                }
                else if (customButton.Value.NewMarker == DescriptionButtonData.NewMarkerType.Local && customButton.Value.NewMarkerColor != DescriptionButtonData.NewMarkerColorType.None)
                {                    
                    
                }
                else
                {
                    //New Manual Achievements MARKER
                    if (customButton.Key == DescriptionButtonData.NewMarkerType.Achievements)
                    {
                        // Reset before the scan, so having no manual or no new page leaves the
                        // flag false.
                        m_showNewMarkerForManual = false;
                        // A null manual or an empty page list skips the scan.
                        if (Game.BBRPlayerProfileData.Manual != null && Game.BBRPlayerProfileData.Manual.Pages.Count > 0)
                        {
                            foreach (var page in Game.BBRPlayerProfileData.Manual.Pages)
                            {
                                // One new page is enough, so the loop stops at the first one.
                                if (page.NewPage) 
                                { 
                                    m_showNewMarkerForManual = true; 
                                    break; 
                                }
                            }
                        }

                        // The marker is set only when a new page exists and the marker is not yet
                        // visible. This branch never turns the Achievements marker off.
                        if (m_showNewMarkerForManual && m_showNewMarkerForManual != // Altrimerti metti il marker
                                                        customButton.Value.buttonInstance.IsNewMarkerVisible())                          
                                customButton.Value.buttonInstance.SetNewMarker(true);
                         
                    }
                    else
                    {
                        // Other hidden buttons have their marker cleared, but only when a button
                        // instance is attached.
                        if (customButton.Value.buttonInstance != null)
                            customButton.Value.buttonInstance.SetNewMarker(false);
                    }
                }
            }
        }

        private void SetTrainingPointsCount(int obj)
        {
        }

        private void PressBackFromTeam()
        {
            // With no subscribers the ?. makes this a no-op.
            BackPressed?.Invoke();
        }

        private void UpdateTeam(DB.Club.ID club, bool update3dModel = false)
        {
            if (TeamUpdated != null)
            {
                // club and update3dModel are passed on unchanged.
                TeamUpdated(club, update3dModel);
            }
        }
        private void LoadCustomizeMenu(DB.Club.ID id)
        {
            // An INVALID id is replaced with the profile's SelectedTeam before the event is
            // raised.
            if (id == DB.Club.ID.INVALID) { id = Game.BBRPlayerProfileData.SelectedTeam; } 
                                          
            if (CustomizeMenuLoaded != null)
            {
                CustomizeMenuLoaded(id);
            }
        }
        public void SetLanguage()
        {
        }

        public void SetData(SubMenuData data, bool animate)
        {
            // Stored first: Layout reads currentData.layout, and SetLabels later checks
            // currentData.
            currentData = data;

            // Reset buttons
            btn1.PlayAnimation(SubMenuButton.READY_ANIMATION);
            // All four buttons return to READY_ANIMATION before layout, replacing any animation a
            // tick started.
            btn2.PlayAnimation(SubMenuButton.READY_ANIMATION);
            btn3.PlayAnimation(SubMenuButton.READY_ANIMATION);
            btn4.PlayAnimation(SubMenuButton.READY_ANIMATION);

            string msg = "";
            Layout(currentData.layout, ref msg);

            // When animate is true, OnShown runs as the IN_ANIMATION callback. Otherwise it is
            // called at once with null, so OnShown must handle a null movie.
            if (animate)
            {
                PlayAnimation(IN_ANIMATION, OnShown);
            }
            else
            {
                OnShown(null);
            }
        }

        public override void Dispose()
        {
            // Clears children, as the constructor also does.
            RemoveAllObjects();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Do nothing if it is not on the main menu
            if (Parent == null)
            {
                // A null Parent means the menu is not attached, so no button is animated.
                return;
            }

            // Next(0, 4) returns 0 to 3, one value per entry in buttons, so the list must hold
            // exactly four items.
            int buttonIndex = new System.Random().Next(0, 4);
            buttons[buttonIndex].PlayAnimation();
        }

        private void SubMenu_AddedToStage(object sender, EventArgs e)
        {
        }

        private void OnShown(MovieClip movie)
        {
        }

        private void UpdateInfo(MovieClip movie)
        {
        }

    }
}
