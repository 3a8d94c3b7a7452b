/*
 * Runs a paged pitching tutorial. SetController chooses the page order and fills in gamepad or
 * keyboard pictures. GoToFirstPage, ShowNextPage and ShowPrevPage then walk CurrentList with
 * CurrentPageIndex and hand each entry to ShowPage. ShowPage hides every page layout, shows the
 * one for the page, records the page and its title, and refreshes the strike text and title text.
 * Reaching either end of the list switches the tutorial button to Done instead of moving further.
 * Pictures are written by SetDefaultControllerImage or SetNonControllerImage, which both update
 * the pitching and the throwing button layouts together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Options;
using Ixtarex.Casper.Resources;
using Ixtarex.Casper.UI;
using Ixtarex.Engine;
using Ixtarex.Engine.Build;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.HUD;
using Game;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingTutorial : TutorialBase, IFastAccess
    {
        /// <summary>
        /// Pages the tutorial can show, each with one case in ShowPage. A page may appear more than
        /// once in a list (controllerLayout sits at index 0 and 2 of controllerFirstList), so
        /// progress is tracked by position, not by page value.
        /// </summary>
        public enum PitchingTutorialPages
        {
            defaultLayout,
            controllerLayout,
            throwLayout,
            controllerThrowLayout,
            pitchDescription,
            defaultFielders,
            controllerFielder
        }
        public PitchingControllerLayout pitchingControllerLayout;
        public PitchingDefaultLayout pitchingDefaultLayout;
        /// <summary>
        /// Its gamePad and bg images are written by the image setup methods together with those of
        /// pitchingThrowControllerButtonsLayout. HideAllElements hides it on every page change.
        /// </summary>
        public PitchingControllerButtonsLayout pitchingControllerButtonsLayout;
        public PitchingControllerButtonsHintLayout pitchingControllerButtonsHintLayout;

        public PitchingThrowControllerLayout pitchingThrowControllerLayout;
        public PitchingThrowLayout pitchingThrowLayout;
        public PitchingThrowControllerButtonsLayout pitchingThrowControllerButtonsLayout;
        public PitchingThrowControllerButtonsHintLayout pitchingThrowControllerButtonsHintLayout;

        public PitchingManualControlsLayout pitchingManualControlsLayout;
        public PitchDescriptions pitchDescriptions;
        /// <summary>
        /// Not hidden by HideAllElements, so it stays on screen behind every page; ShowPage only
        /// updates its strike text.
        /// </summary>
        public PitchingBackground background;
        public PitchingControllerButtonsBackground pitchingControllerButtonsBackground;

        /// <summary>
        /// Position in CurrentList, starting at 0. ShowNextPage and ShowPrevPage keep it between 0
        /// and Count - 1 even when asked to move past an end.
        /// </summary>
        public int CurrentPageIndex = 0;

        /// <summary>
        /// The page last shown. After each page switch it decides whether the background shows the
        /// strike text.
        /// </summary>
        PitchingTutorialPages currentPage;
        /// <summary>
        /// Set by each case in ShowPage. Its string form becomes the title text at the end of
        /// ShowPage.
        /// </summary>
        public LocId CurrentPageTitle { get; private set; }
        /// <summary>
        /// The page order the paging methods index into. It must be non-null and non-empty before
        /// GoToFirstPage or the paging methods run.
        /// </summary>
        public List<PitchingTutorialPages> CurrentList { get; private set; }

        /// <summary>
        /// Seven pages. The pitch and throw layouts alternate between the controller and default
        /// versions, and the list ends on the pitch descriptions without any fielder page.
        /// SetController uses it whenever controller input is given.
        /// </summary>
        List<PitchingTutorialPages> controllerFirstList = new List<PitchingTutorialPages>
        {
            PitchingTutorialPages.controllerLayout,
            PitchingTutorialPages.defaultLayout,
            PitchingTutorialPages.controllerLayout,
            PitchingTutorialPages.throwLayout,
            PitchingTutorialPages.controllerThrowLayout,
            PitchingTutorialPages.throwLayout,
            PitchingTutorialPages.pitchDescription
        };

        /// <summary>
        /// Nine pages: the same pitch and throw sequence, but starting from the default layout,
        /// followed by both fielder pages.
        /// </summary>
        List<PitchingTutorialPages> defaultFirstList = new List<PitchingTutorialPages>
        {
            PitchingTutorialPages.defaultLayout,
            PitchingTutorialPages.controllerLayout,
            PitchingTutorialPages.defaultLayout,
            PitchingTutorialPages.throwLayout,
            PitchingTutorialPages.controllerThrowLayout,
            PitchingTutorialPages.throwLayout,
            PitchingTutorialPages.pitchDescription,
            PitchingTutorialPages.defaultFielders,
            PitchingTutorialPages.controllerFielder
        };

        /// <summary>
        /// Four pages with no controller version: default pitch layout, throw layout, pitch
        /// descriptions and default fielders. SetController uses it when the controller input is
        /// null.
        /// </summary>
        List<PitchingTutorialPages> defaultOnlyList = new List<PitchingTutorialPages>
        {
            PitchingTutorialPages.defaultLayout,
            PitchingTutorialPages.throwLayout,
            PitchingTutorialPages.pitchDescription,
            PitchingTutorialPages.defaultFielders
        };

        /// <summary>
        /// Assigned by reference, so it shares one list instance with controllerFirstList rather
        /// than holding a copy.
        /// </summary>
        List<PitchingTutorialPages> tutorialList;

        /// <summary>
        /// Sets the title from the background title value, then asks each child with localized text
        /// to refresh itself. The logo layout setup runs last, after its parent layout's
        /// SetLanguage.
        /// </summary>
        public void SetLanguage()
        {
            SetText(TitleText, PitchingController.PitchingTutorialTitles.pitchingBackgroundTitle.ToString());
            pitchingControllerButtonsLayout.SetLanguage();
            pitchingControllerButtonsHintLayout.SetLanguage();
            pitchingThrowControllerButtonsLayout.SetLanguage();
            pitchingThrowControllerButtonsHintLayout.SetLanguage();
            pitchingManualControlsLayout.SetLanguage();
            pitchDescriptions.SetLanguage();
            background.SetLanguage();
            pitchingControllerButtonsBackground.SetLanguage();

            LanguageManager.USI_Setup(pitchingControllerButtonsLayout.touchFasterLogoLayout);
        }

        /// <summary>
        /// Only the logo layout inside the pitching buttons layout receives the database.
        /// </summary>
        public void SetDatabase(DB.Database database)
        {
            pitchingControllerButtonsLayout.touchFasterLogoLayout.Database = database;
        }

        /// <summary>
        /// Hides the ten page layouts. The two background layers are left as they are.
        /// </summary>
        private void HideAllElements()
        {
            pitchingControllerLayout.IsVisible = false;
            pitchingDefaultLayout.IsVisible = false;
            pitchingControllerButtonsLayout.IsVisible = false;
            pitchingControllerButtonsHintLayout.IsVisible = false;

            pitchingThrowControllerLayout.IsVisible = false;
            pitchingThrowLayout.IsVisible = false;
            pitchingThrowControllerButtonsLayout.IsVisible = false;
            pitchingThrowControllerButtonsHintLayout.IsVisible = false;

            pitchingManualControlsLayout.IsVisible = false;
            pitchDescriptions.IsVisible = false;
        }

        /// <summary>
        /// Every page change starts from a Normal tutorial button with both page arrows hidden;
        /// this method never shows the arrows again. Each case hides every layout before showing
        /// its own, so exactly one page layout is left visible.
        /// </summary>
        public void ShowPage(PitchingTutorialPages page)
        {
            this.SetTutorialButtonState(TutorialButtonState.Normal);
            ShowPreviousPageButton = false;
            ShowNextPageButton = false;
            switch (page)
            {
                //pitchingControllerLayout
                case PitchingTutorialPages.controllerLayout:
                    currentPage = PitchingTutorialPages.controllerLayout;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.pitchController;
                    HideAllElements();
                    // The controller and default pitch pages do not call SetData, so a tip
                    // highlighted earlier on these layouts stays as it was.
                    pitchingControllerLayout.IsVisible = true;
                    break;
                //pitchingDefaultLayout
                case PitchingTutorialPages.defaultLayout:
                    currentPage = PitchingTutorialPages.defaultLayout;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.pitchController;
                    HideAllElements();
                    pitchingDefaultLayout.IsVisible = true;
                    break;
                case PitchingTutorialPages.controllerThrowLayout:
                    currentPage = PitchingTutorialPages.controllerThrowLayout;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.throwController;
                    HideAllElements();
                    pitchingThrowControllerLayout.IsVisible = true;

                    // With a controller connected, SetupPFLControllerLayout prepares the page.
                    // Otherwise the throw button layout is rebuilt with null input, which gives
                    // both button layouts the default gamepad pictures.
                    if (MenuManager.Instance.ControllerManager.IsControllerConnected)
                        SetupPFLControllerLayout();
                    else
                        SetupPitchingThrowControllerButtonsLayout(null);
                    break;
                //pitchingThrowLayout
                case PitchingTutorialPages.throwLayout:
                    currentPage = PitchingTutorialPages.throwLayout;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.throwController;
                    HideAllElements();
                    pitchingThrowLayout.IsVisible = true;
                    // The Default hint matches neither timing case, so all four timing tips are
                    // cleared each time this page opens.
                    pitchingThrowLayout.SetData(Hint.HintType.Default);
                    break;
                case PitchingTutorialPages.controllerFielder:
                    currentPage = PitchingTutorialPages.controllerFielder;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.fielderController;
                    HideAllElements();
                    pitchingManualControlsLayout.IsVisible = true;
                    pitchingManualControlsLayout.icon.SetFrame("Fielder");
                    // The frame is set before Play, so the fielder animation starts from that
                    // frame each time the page opens.
                    pitchingManualControlsLayout.icon.Play();

                    // Without a controller, passing null rewrites the pictures of both button
                    // layouts through SetDefaultControllerImage, not only the pitching one.
                    if (MenuManager.Instance.ControllerManager.IsControllerConnected)
                        SetupPFLControllerFielderLayout();
                    else
                        SetupPitchingControllerButtonsLayout(null);
                    break;
                case PitchingTutorialPages.defaultFielders:
                    currentPage = PitchingTutorialPages.defaultFielders;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.fielderController;
                    HideAllElements();
                    pitchingManualControlsLayout.IsVisible = true;
                    // Unlike the controller fielder page, this page sets the manual-controls info
                    // text before starting the animation.
                    pitchingManualControlsLayout.SetInfo(DB.TextIds.GetId(DB.Group.cNavGHGroup, DB.Item.cNavGHItem, DB.Id.MP_NAV_GH_HD_CONST_PF_TUTO_CONTROLS_FIELDING_JSONNIL), false);
                    pitchingManualControlsLayout.icon.SetFrame("Fielder");
                    pitchingManualControlsLayout.icon.Play();
                    break;
                case PitchingTutorialPages.pitchDescription:
                    currentPage = PitchingTutorialPages.pitchDescription;
                    CurrentPageTitle = PitchingController.PitchingTutorialTitles.pitches;
                    HideAllElements();
                    pitchDescriptions.IsVisible = true;
                    break;
            }
            // Strike text shows only on the default pitch page and the default fielders page;
            // every other page hides it.
            background.ShowStrikeText(currentPage == PitchingTutorialPages.defaultLayout || currentPage == PitchingTutorialPages.defaultFielders);
            // Updated after the switch, so the title always matches the page just shown.
            SetText(TitleText, this.CurrentPageTitle.ToString());
        }

        /// <summary>
        /// Shows CurrentList[0] without touching CurrentPageIndex, so a caller that starts over
        /// must reset the index too. An empty list makes the indexer throw.
        /// </summary>
        public void GoToFirstPage()
        {            
            ShowPage(CurrentList[0]);
        }

        /// <summary>
        /// Advances one page, or at the end stays on the last page and sets the button to Done. For
        /// a four-page list at index 3, the index goes to 4, fails the bound, returns to 3, and
        /// Done is set without redrawing any page.
        /// </summary>
        public void ShowNextPage()
        {            
            CurrentPageIndex++;
            if (CurrentPageIndex < CurrentList.Count)
            {
                ShowPage(CurrentList[CurrentPageIndex]);
            }
            else //set last
            {                
                CurrentPageIndex--;
                // Both branches set Done. The only difference is that a testing room has its
                // isTesting flag cleared first.
                if (MenuManager.Instance.RoomPF != null && MenuManager.Instance.RoomPF.isTesting)
                {
                    MenuManager.Instance.RoomPF.isTesting = false;
                    SetTutorialButtonState(TutorialButtonState.Done);
                }
                else
                    SetTutorialButtonState(TutorialButtonState.Done);
            }
            // The indicator is refreshed whether the page moved or not.
            this.RefreshPageIndicator();
        }

        /// <summary>
        /// Goes back one page, or at the start sets the button to Done. From index 0 the index goes
        /// to -1, Done is set and the index returns to 0. No page is redrawn, so the first page
        /// stays on screen.
        /// </summary>
        public void ShowPrevPage()
        {
            CurrentPageIndex--;
            if (CurrentPageIndex >= 0)
            {
                ShowPage(CurrentList[CurrentPageIndex]);
            }
            else//set first
            {
                SetTutorialButtonState(TutorialButtonState.Done);
                CurrentPageIndex = 0;
            }
            this.RefreshPageIndicator();
        }

        /// <summary>
        /// FTUE only matters when controller input is given. It decides whether controllerFirstList
        /// goes straight into tutorialList or through SetTutorialForFTUE.
        /// </summary>
        public void SetController(ControllerInput controllerInput, bool FTUE)
        {            
            if (controllerInput == null)
            {
                // Null input means no controller. The default-only list is used, and both button
                // layouts get the default gamepad pictures.
                SetTutorialForFTUE(defaultOnlyList);

                SetupPitchingControllerButtonsLayout(null);
                SetupPitchingThrowControllerButtonsLayout(null);
            }
            else
            {
                // The list is assigned directly only when the next tutorial is this gameplay
                // tutorial type and FTUE is false; every other case goes through
                // SetTutorialForFTUE.
                if (MenuManager.GetNextTutorial() == MenuManager.TutorialTypes.CYVERA_MP_Gameplay_Tutorial && !FTUE)
                    tutorialList = controllerFirstList;
                else
                    SetTutorialForFTUE(controllerFirstList);

                // Both setup calls run in either branch; only their order changes. Each call
                // writes the pictures of both button layouts, so the later call's files are what
                // remain whenever it writes any: the throw layout's files on a PlayStation device,
                // the pitching layout's files elsewhere.
                if (MenuManager.Instance.ControllerManager.IsPlayStationDevice)
                {
                    SetupPitchingControllerButtonsLayout(controllerInput);
                    SetupPitchingThrowControllerButtonsLayout(controllerInput);
                }
                else
                {
                    SetupPitchingThrowControllerButtonsLayout(controllerInput);
                    SetupPitchingControllerButtonsLayout(controllerInput);
                }
            }
        }

        private void SetupPitchingControllerLayout(ControllerInput controllerInput)
        {

        }

        /// <summary>
        /// Sets the pitching hint texts, then picks pictures. The default gamepad set is used when
        /// there is no input or the device is a PlayStation one. Otherwise a keyboard set is chosen
        /// from the input's platform group and, for some groups, the locale.
        /// </summary>
        private void SetupPitchingControllerButtonsLayout(ControllerInput controllerInput)
        {            
            // The hint text is set on every call, whichever picture branch follows.
            pitchingControllerButtonsHintLayout.SetInfo(DB.TextIds.GetId(DB.Group.cNavGHGroup, DB.Item.cNavGHItem, DB.Id.MP_NAV_GH_HD_CONST_BAT_NAV_FRONT_JSONNIL), DB.TextIds.GetId(DB.Group.cNavGHGroup, DB.Item.cNavGHItem, DB.Id.MP_NAV_GH_HD_CONST_TUTO_PCH_ARROUND_ARROUND_JSONNIL));


            // With no input there is no platform or locale to read, so the default gamepad
            // pictures are used.
            if (controllerInput == null)
            {
                SetDefaultControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlasAtlas,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutDualshock4IconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutXboxOneIconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouGenericGamepadInputImage);
            }
            else
            {
                if (MenuManager.Instance.ControllerManager.IsPlayStationDevice)
                {
                    SetDefaultControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlasAtlas,
                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutDualshock4IconInputImage,
                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutXboxOneIconInputImage,
                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouGenericGamepadInputImage);
                }
                else
                {
                    // Only the second file argument changes between the branches below; the atlas,
                    // tactile and tvOS files are the same in each.
                    switch (controllerInput.Platform)
                    {
                        // Windows inputs always get the azerty keyboard image, whatever the
                        // locale.
                        case PlatformGroups.WINDOWS:
                            SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlas65Atlas,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            break;

                        case PlatformGroups.AMAZON:
                            // Both sides are lowercased, so the input locale matches cLanguageFRFr
                            // or cLanguageFRCa in any letter case. Every other locale, including
                            // an empty one, gets the qwerty image.
                            if (controllerInput.Locale.ToLower() == LocaleManager.cLanguageFRFr.ToLower() ||
                            controllerInput.Locale.ToLower() == LocaleManager.cLanguageFRCa.ToLower())
                                SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlas65Atlas,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            else
                                SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlas65Atlas,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageQwerty,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            break;

                        default:
                            // The locale manager is validated before its locale is read.
                            LocaleManager.Instance.Validate();
                            string locale;
                            // When WillUserInterfaceAttendTo returns false, no picture is set, and
                            // the layouts keep whatever pictures an earlier call left. The
                            // returned locale is compared exactly, without the lowercasing used
                            // for the other platform group.
                            if (LocaleManager.Instance.WillUserInterfaceAttendTo(DB.TextIds.LocaleToLanguage(LocaleManager.Instance.GetLocale()), out locale))
                            {
                                if (locale == LocaleManager.cLanguageFR ||
                                   locale == LocaleManager.cLanguageFRBE)
                                    SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlas65Atlas,
                                       DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                       DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                       DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                                else
                                    SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayouPitchingControllerButtonsLayoutSpriteAtlas65Atlas,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageQwerty,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingControllerButtonsLayoutPitchingControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the same decision as SetupPitchingControllerButtonsLayout, but with the throwing
        /// hint text and the throw layout's files. Because the image methods write both layouts,
        /// whichever of the two setup methods runs last decides the pictures.
        /// </summary>
        private void SetupPitchingThrowControllerButtonsLayout(ControllerInput controllerInput)
        {            
            // The throwing hint text is set before any picture branch, so it is applied even when
            // no picture is written.
            pitchingThrowControllerButtonsHintLayout.SetInfo(DB.TextIds.GetId(DB.Group.cNavGHGroup, DB.Item.cNavGHItem, DB.Id.MP_NAV_GH_HD_CONST_BAT_NAV_FRONT_JSONNIL), DB.TextIds.GetId(DB.Group.cNavGHGroup, DB.Item.cNavGHItem, DB.Id.MP_NAV_GH_HD_CONST_TUTO_PCH_THROWING_JSONNIL));

            if (controllerInput == null)
            {
                SetDefaultControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasAtlas,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouDualshock4IconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouXboxOneIconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouGenericGamepadInputImage);
            }
            else
            {
                if (MenuManager.Instance.ControllerManager.IsPlayStationDevice)
                {
                    SetDefaultControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasAtlas,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouDualshock4IconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouXboxOneIconInputImage,
                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouGenericGamepadInputImage);
                }
                else
                {
                    switch (controllerInput.Platform)
                    {
                        case PlatformGroups.WINDOWS:
                            SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlas65Atlas,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            break;

                        case PlatformGroups.AMAZON:
                            // Lowercasing both sides makes this locale match ignore letter case;
                            // any other locale falls back to the qwerty image.
                            if (controllerInput.Locale.ToLower() == LocaleManager.cLanguageFRFr.ToLower() ||
                            controllerInput.Locale.ToLower() == LocaleManager.cLanguageFRCa.ToLower())
                                SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlas65Atlas,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                    DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            else
                                SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlas65Atlas,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageQwerty,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            break;

                        default:
                            LocaleManager.Instance.Validate();
                            string locale;
                            // If this returns false, the branch sets no picture, and the throw
                            // layout's earlier pictures remain.
                            if (LocaleManager.Instance.WillUserInterfaceAttendTo(DB.TextIds.LocaleToLanguage(LocaleManager.Instance.GetLocale()), out locale))
                            {
                                if (locale == LocaleManager.cLanguageFR ||
                                    locale == LocaleManager.cLanguageFRBE)
                                    SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlas65Atlas,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageAzerty,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                                else
                                    SetNonControllerImage(DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlas65Atlas,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageQwerty,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTactileImage,
                                        DB.FileID.InterfaceTutorialPitchingTutorialPitchingThrowControllerButtonsLayouPitchingThrowControllerButtonsLayoutSpriteAtlasKeyboardImageTvosImage);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Points the gamePad image of both button layouts at the "controller" sprite of the given
        /// atlas. The background is picked from the default gamepad's input spelling: the two codes
        /// checked select the Dualshock4 or XboxOne image, and any other code selects the generic
        /// one.
        /// </summary>
        private void SetDefaultControllerImage(DB.FileID atlas, DB.FileID Dualshock4, DB.FileID XboxOne, DB.FileID generic)
        {
            // The device is read through the bar's stage, so bar and its stage must already be set
            // before any picture setup runs.
            Device device = this.bar.stage.Device;
            // Computed once and reused for both layouts, so the two layouts always get the same
            // kind of background.
            int spelling = device.GetInputSpelling(device.DefaultGamepad.ID);

            this.pitchingControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(atlas);
            this.pitchingControllerButtonsLayout.gamePad.image.spriteName = "controller";

            if (spelling == 5520) //Dualshock 4
                this.pitchingControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(Dualshock4);
            else if (spelling == 5521) //Xbox one
                this.pitchingControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(XboxOne);
            else //generic
                this.pitchingControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(generic);

            this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(atlas);
            this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteName = "controller";

            if (spelling == 5520) //Dualshock 4
                this.pitchingThrowControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(Dualshock4);
            else if (spelling == 5521) //Xbox one
                this.pitchingThrowControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(XboxOne);
            else //generic
                this.pitchingThrowControllerButtonsLayout.bg.image.image = ResourceManager.Instance.GetResource<Image>(generic);
        }

        /// <summary>
        /// The platform is read from device manager 0. Windows64 and Mac use the keyboard atlas that
        /// the caller chose for the locale (azerty or qwerty), Touch and Win the touch atlas, and
        /// tvOS the tvOS atlas. Any other platform changes nothing.
        /// The sprite name is always "keyboard", so every atlas passed in needs it.
        /// </summary>
        private void SetNonControllerImage(DB.FileID qwerty, DB.FileID azerty, DB.FileID touch, DB.FileID tvOS)
        {
            // Only device manager 0 is consulted, so the platform of any other device has no
            // effect on the pictures.
            Device.Platform platform = DeviceManager.Instance.GetDeviceManager(0).DevicePlatform;
            switch (platform)
            {
                case Device.Platform.cWindows64:
                case Device.Platform.cMac:
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(azerty);
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteName = "keyboard";

                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(azerty);
                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteName = "keyboard";
                    break;

                case Device.Platform.cTouch:
                case Device.Platform.cWin:
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(touch);
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteName = "keyboard";

                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(touch);
                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteName = "keyboard";
                    break;

                case Device.Platform.cTvOS:
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(tvOS);
                    this.pitchingControllerButtonsLayout.gamePad.image.spriteName = "keyboard";

                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteAtlas = ResourceManager.Instance.GetResource<SpriteAtlas>(tvOS);
                    this.pitchingThrowControllerButtonsLayout.gamePad.image.spriteName = "keyboard";
                    break;
            }
        }
    }
}
