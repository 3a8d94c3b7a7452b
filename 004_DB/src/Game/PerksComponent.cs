/*
 * Tracks which perks are active for the local user and the opponent in a derby, and shows perk
 * changes on the HUD meter. Load fills the state in one of two ways. Online or against an
 * opponent, it reads the match's LocalPerk and RemotePerk items. Otherwise it assigns a fixed perk
 * to each side's active athlete. Every change goes through the four-argument ChangePerkState. That
 * method keeps one PerkState per perk type, and updates the HUD only for the local side while the
 * state waits for a swing. PerkChange events reach this component through the base class's
 * OnPerkChange, which OnStart registers.
 */
using System.Collections.Generic;

using DB;

using Ixtarex.Engine;

namespace Game
{
    [Component("PerksComponent", false)]
    [KeepInHeadlessMode(false)]
    public class PerksComponent : BasePerksComponent
    {
        private void SetDatabase(Database database)
        {
            this.database = database;
        }
        
        /// <summary>
        /// Loads assigned perks for both local and opponent athletes.
        /// </summary>
        public void Load()
        {
            // In this branch m_assignedPerks is not filled, so the two-argument ChangePerkState,
            // which only searches that map offline, has nothing to act on.
            if (DetermineOnlineOrAgainstOpponent())
            {
                PerkTypes perkType;
                if (m_database.m_currentMatch.m_matchURItems.TryGetValue("LocalPerk", out URItem localPerk))
                {
                    // The item's definition index is cast straight to PerkTypes, so the two
                    // numberings must line up.
                    perkType = (PerkTypes)localPerk.DefinitionIndex;
                    // default(bool) is false, so a loaded perk starts off inactive.
                    ChangePerkState(perkType, default(bool), true);
                }

                if (m_database.m_currentMatch.m_matchURItems.TryGetValue("RemotePerk", out URItem remotePerk))
                {
                    perkType = (PerkTypes)remotePerk.DefinitionIndex;
                    ChangePerkState(perkType, default(bool), false);
                }
            }
            else
            {
                // Clears the map so a repeat Load does not hit Dictionary.Add's duplicate-key
                // exception. It would still throw if both sides' active athletes had the same ID.
                m_assignedPerks.Clear();
                m_assignedPerks.Add(m_database.m_router.m_localUser.m_FCMData.m_activeAthlete, PerkTypes.StealingPro);
                m_assignedPerks.Add(m_database.m_router.m_opponentUser.m_FCMData.m_activeAthlete, PerkTypes.FastTimes);

                foreach (KeyValuePair<Athlete.ID, PerkTypes> perk in m_assignedPerks)
                {
                    // Goes through the two-argument overload, which decides each perk's side from
                    // who is batting.
                    ChangePerkState(perk.Value, default(bool));
                }
            }
        }
        
        public void ChangePerkState(PerkTypes type, bool active)
        {
            // Online or against an opponent, this overload does nothing. Callers there must use
            // the four-argument form with an explicit side.
            if (!DetermineOnlineOrAgainstOpponent())
            {
                foreach (KeyValuePair<Athlete.ID, PerkTypes> perk in m_assignedPerks)
                {
                    if (perk.Value == type)
                    {
                        // The side is local when the perk's athlete is the current batter. For
                        // example, if the local active athlete is batting, StealingPro is set on
                        // the local side and FastTimes on the opponent side. Only the first
                        // athlete holding the perk is used.
                        ChangePerkState(type, active, perk.Key == m_database.m_innings.m_currentBatterStats.m_uID);
                        break;
                    }
                }
            }
        }

        public void ChangePerkState(PerkTypes type, bool active, bool localUser, bool updateHUD = true)
        {
            PerkState perkState;
            // The first change for a type creates its PerkState, so later calls for that type
            // update the same object.
            if (m_perkState.TryGetValue(type, out perkState))
            {
                perkState.ChangeState(active, localUser);
            }
            else
            {
                perkState = new PerkState();
                perkState.ChangeState(active, localUser);
                m_perkState.Add(type, perkState);
            }

            // The HUD shows only the local side's perk, and only in DERBY_WAITING_FOR_USER_SWING.
            // Setup calls can pass updateHUD false to skip it.
            if (updateHUD && localUser && m_database.m_FCMState.m_currentState == GameStateType.DERBY_WAITING_FOR_USER_SWING)
            {
                // If no UI-tagged entity exists, the state is still recorded but nothing is shown.
                Entity uiEntity = m_entityManager.FindEntityByTag(TagTable.Values.UI_TAG);

                if (uiEntity != null)
                {
                    DerbyHUDMeterComponent derbyHUDMeterComponent = uiEntity.GetComponent<DerbyHUDMeterComponent>();

                    // Turning a perk on plays a jingle for some types, stops the meter's time and
                    // shows the perk by its enum value. Turning it off passes 0 to ChangePerk.
                    if (active)
                    {
                        if (type == PerkTypes.BallPro)
                        {
                            ManagerLocator.Audio.PlayJingle(3);
                        }

                        if (type == PerkTypes.FastTimes || type == PerkTypes.BadIdea)
                        {
                            ManagerLocator.Audio.PlayJingle(27);
                        }

                        derbyHUDMeterComponent.TriggerTimeStopped();

                        derbyHUDMeterComponent.ChangePerk((int)type);
                    }
                    else
                    {
                        derbyHUDMeterComponent.ChangePerk(0);
                    }
                }
            }
        }

        public override void OnStart()
        {
            // Subscribes the base class's OnPerkChange to PerkChange by its enum name, targeted at
            // this component's entity.
            ManagerLocator.Event.AddTargetedCallback(OnPerkChange, GameEvent.PerkChange.ToString(), this, EntityId, SharedObjectId.None, true);
        }

        public override void OnUpdate()
        {
            DetermineOnlineOrAgainstOpponent();
        }

        private Database database;
        /// <summary>
        /// One PerkState per perk type, each keeping separate local and opponent flags.
        /// </summary>
        private Dictionary<PerkTypes, PerkState> m_perkState = new Dictionary<PerkTypes, PerkState>();
        /// <summary>
        /// Maps an athlete to the perk assigned to them. Only the offline branch of Load fills it.
        /// </summary>
        private Dictionary<Athlete.ID, PerkTypes> m_assignedPerks = new Dictionary<Athlete.ID, PerkTypes>();
        private OnlineFastRandom random = new OnlineFastRandom();
    }
}
