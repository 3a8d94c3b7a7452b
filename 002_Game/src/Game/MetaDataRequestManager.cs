/*
 * Handles menu requests that change world data. These cover clearing athlete customization
 * notifications, switching the friendlies game mode, leaving the editable profile menu, and
 * relaying achievement and notification updates. Each handler works through the world given to the
 * constructor. Several handlers finish by calling the MainBridgeComponent found in the world, so
 * the UI is told after the data has changed. SetUpMenusDataActionDictionary guards setup with a
 * one-time flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using UserInterface;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Ixtarex.Casper.Client;

namespace Game
{
    public partial class MetaDataRequestManager
    {

        public delegate object RequestDelegate(params object[] args);

        private const string GENERIC_AVATAR_PATH = "Assets/UI/UserAvatars/generic.png";
        /// <summary>
        /// World supplied by the constructor; every handler reads or changes data through it.
        /// </summary>
        private Ixtarex.Engine.World world;

        private static List<string> FakeNames;
        private static List<string> FakeNames2;
        private System.Random random;
        private static List<DB.FieldPositions> Positions;
        /// <summary>
        /// Becomes true on the first SetUpMenusDataActionDictionary call, so setup is skipped
        /// afterwards.
        /// </summary>
        private bool hasBeenSetUp = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaDataRequestManager(Ixtarex.Engine.World w)
        {
            world = w;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PerformActionWithData(MainBridgeComponent.MenusRequestDataType requestDataType, Action<System.Object> action, params System.Object[] args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapAthletesFromBench(MenuSection menuSection, DB.Athlete.ID athleteId1, DB.Athlete.ID athleteId2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapBatterFromBench(DB.Athlete.ID athleteId1, DB.Athlete.ID athleteId2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapPitcherFromBench(DB.Athlete.ID athleteId1, DB.Athlete.ID athleteId2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapAthletes(MenuSection menuSection, DB.Athlete.ID athleteId1, DB.Athlete.ID athleteId2)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAthleteCustomisation(DB.Athlete.ID athleteId, DB.AthleteCustomizationTypes customizationType, DB.AthleteCustomizationElement.ID elementId)
        {
        }

        /// <summary>
        /// NONE means every category: each value strictly between NONE and COUNT is cleared one by
        /// one. Any other value clears only that category. The bridge is notified after either
        /// path, so the UI refreshes once per request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bridge_RemoveCustomizationNotificationCategoryRequested(DB.AthleteCustomizationTypes category)
        {
            if (category == DB.AthleteCustomizationTypes.NONE)
            {
                for (DB.AthleteCustomizationTypes i = DB.AthleteCustomizationTypes.NONE + 1; i < DB.AthleteCustomizationTypes.COUNT; i++)
                    world.RemoveAthleteCustomizationNotification(i);
            }
            else
            {
                world.RemoveAthleteCustomizationNotification(category);
            }

            // The bridge is looked up on each request rather than kept in a field.
            MainBridgeComponent bridge = world.FindComponent<MainBridgeComponent>();
            bridge.NotifyCustomizationNotificationsUpdated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGameModeModified(DB.GameMode gameMode)
        {
            // Acts only when PvP is enabled; otherwise the request changes nothing.
            if (SetupManager.IsPvpEnabled())
            {
                ClientGameData gameData = (ClientGameData)world.gameData;

                // The current mode is saved before SelectGameMode replaces it; swapping these two
                // lines would store the new mode as the previous one.
                gameData.SinglePlayerData.PreviousGameMode = gameData.SinglePlayerData.GameModes.SelectedGameMode;
                gameData.SinglePlayerData.GameModes.SelectGameMode(gameMode);

                // HOME_FRIENDLIES maps to the home section, and every other mode maps to the away
                // section.
                PlayerSessionsManager.Instance().SendMenuSection(gameMode == DB.GameModes.HOME_FRIENDLIES ?
                    PlayerSessionsManager.MenuSection.FRIENDLIES_HOME :
                    PlayerSessionsManager.MenuSection.FRIENDLIES_AWAY
                );
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProfileEditableMenuExit()
        {
            // The selected customization type is reset first, so the notification refresh and the
            // actor function both see NONE.
            world.SetVariable<DB.AthleteCustomizationTypes>(GameVariables.SELECTED_CUSTOMZIATION_TYPE, DB.AthleteCustomizationTypes.NONE);

            OnGameNotificationUpdated();

            world.ExecuteFunction(GameData.FunctionAthleteCustomizationActor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCareerAchievementsUpdated()
        {
            MainBridgeComponent bridge = world.FindComponent<MainBridgeComponent>();
            bridge.NotifyCareerAchievementUnlockedAreAvailableUpdated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bridge_CustomizationNotificationsUpdated()
        {

            // A show and a hide are posted back to back for the same REQUEST_COMPLETED action; the
            // hide targets that show through MessageActionToHide.
            world.PostMessage(new UserInterfaceMessages.ShowMessage
            {
                ShowMessageAction = UserInterfaceMessages.ShowMessage.Action.REQUEST_COMPLETED,
            });


            world.PostMessage(new UserInterfaceMessages.HideMessage
            {
                MessageActionToHide = UserInterfaceMessages.ShowMessage.Action.REQUEST_COMPLETED,
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUpMenusDataActionDictionary()
        {

            if (!hasBeenSetUp)
            {

                hasBeenSetUp = true;

            }
        }
    }
}
