/*
 * Keeps a chosen perk and an active flag per athlete, in separate maps for the local user and the
 * opponent, and shows local changes on the derby HUD meter. Initialise builds both maps once. It
 * runs from OnUpdate on the first frame that is online or against an opponent. In that mode every
 * perk of every rarity is recorded inactive, and then one perk is drawn at random and recorded
 * active. An offline caller of Initialise gets a fixed career table of one perk per athlete
 * instead. Later changes go through three ChangePerkState overloads. One upserts by athlete and
 * can update the HUD. One updates the first athlete already holding a perk type. One picks between
 * these paths by mode.
 */
using System;
using System.Collections.Generic;

using DB;

using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Mutable class, so the entry stored in a map can be changed in place without writing it back.
    /// </summary>
    public class PersonalPerkState
    {
        public bool IsActive;
        public PerkTypes ChosenPerk;
    }
    
    [Component("PersonalPerksComponent", false)]
    [KeepInHeadlessMode(false)]
    public class PersonalPerksComponent : BasePerksComponent
    {
        /// <summary>
        /// Resolves to the hiding m_database property below, which returns the base class's value.
        /// </summary>
        protected Database Database
        {
            get { return m_database; }
        }

        /// <summary>
        /// A fixed table pairing athletes A01 to A10 with a perk each, all active. BallPro appears
        /// twice, for A02 and A08.
        /// </summary>
        private void CreateCareerInitialPerkState(bool localUser)
        {
            ChangePerkState(Athlete.ID.A01, PerkTypes.OhYeah, true, localUser);
            ChangePerkState(Athlete.ID.A02, PerkTypes.BallPro, true, localUser);
            ChangePerkState(Athlete.ID.A03, PerkTypes.LuckyPitcher, true, localUser);
            ChangePerkState(Athlete.ID.A04, PerkTypes.ExtraBallChance, true, localUser);
            ChangePerkState(Athlete.ID.A05, PerkTypes.Nah, true, localUser);
            ChangePerkState(Athlete.ID.A06, PerkTypes.StealingPro, true, localUser);
            ChangePerkState(Athlete.ID.A07, PerkTypes.OneAwayChance, true, localUser);
            ChangePerkState(Athlete.ID.A08, PerkTypes.BallPro, true, localUser);
            ChangePerkState(Athlete.ID.A09, PerkTypes.MoreBasesChance, true, localUser);
            ChangePerkState(Athlete.ID.A10, PerkTypes.MoreRunsChance, true, localUser);
        }

        private void CreateOtherInitialPerkState(bool localUser)
        {
            // The rarity enum's Count member gives the number of rarities to walk.
            int numRarities = (int)RarityLevels.Count;

            for (int rarity = 0; rarity < numRarities; rarity++)
            {
                List<AthletePerk.ID> lPerks = m_database.m_athletePerk.GetPerksByRarity((RarityLevels)rarity);
                int count = lPerks.Count;

                for (int i = 0; i < count; ++i)
                {
                    // Passes every perk of this rarity with active false for this side. The
                    // trailing false is the final argument of the call.
                    ChangePerkState(lPerks[i], false, localUser, false);
                }
            }

            // Draws a rarity index between 0 and 3, independent of RarityLevels.Count above.
            int randomRarity = random.NextInclusive(0, 3);
            List<AthletePerk.ID> perks = m_database.m_athletePerk.GetPerksByRarity((RarityLevels)randomRarity);
            // Draws an index into that rarity's list, with perks.Count as the upper bound passed
            // in.
            int randomPerk = random.NextExclusive(0, perks.Count);

            // Recorded after the inactive pass, so the drawn perk ends up as the one active entry
            // for this side.
            ChangePerkState(perks[randomPerk], true, localUser);
        }

        private void CreateInitialPerkState(bool localUser)
        {
            if (DetermineOnlineOrAgainstOpponent())
            {
                CreateOtherInitialPerkState(localUser);
            }
            else
            {
                CreateCareerInitialPerkState(localUser);
            }
        }

        /// <summary>
        /// Picks a path by mode, so callers need not know which map or key applies.
        /// </summary>
        public void ChangePerkState(PerkTypes type, bool active)
        {
            if (DetermineOnlineOrAgainstOpponent())
            {
                // Online, the entry is keyed by the current pitcher's ID. The side is local when
                // the current batter is on the local user's team.
                ChangePerkState(m_database.m_currentPitcherStats.m_uID, type, active, m_database.m_innings.IsLocalUserTeam(m_database.m_currentBatter));
            }
            else
            {
                // Offline, only the local map is searched, and only the first athlete whose chosen
                // perk matches is changed.
                foreach (var entry in m_localPerkState)
                {
                    if (entry.Value.ChosenPerk == type)
                    {
                        ChangePerkState(entry.Key, type, active, true);
                        break;
                    }
                }
            }
        }

        /// <param name="athleteId"></param>
        /// <param name="perkType"></param>
        /// <param name="active"></param>
        /// <param name="localUser"></param>
        /// <param name="updateHUD"></param>
        public void ChangePerkState(Athlete.ID athleteId, PerkTypes perkType, bool active, bool localUser, bool updateHUD = true)
        {
            PersonalPerkState perkState;
            if (localUser)
            {
                // An existing entry has both its flag and its chosen perk overwritten, so this
                // call can also reassign an athlete's perk.
                if (m_localPerkState.TryGetValue(athleteId, out perkState))
                {
                    perkState.IsActive = active;
                    perkState.ChosenPerk = perkType;
                }
                else
                {
                    perkState = new PersonalPerkState();
                    perkState.IsActive = active;
                    perkState.ChosenPerk = perkType;
                    m_localPerkState.Add(athleteId, perkState);
                }
            }
            else
            {
                if (m_opponentPerkState.TryGetValue(athleteId, out perkState))
                {
                    perkState.IsActive = active;
                    perkState.ChosenPerk = perkType;
                }
                else
                {
                    perkState = new PersonalPerkState();
                    perkState.IsActive = active;
                    perkState.ChosenPerk = perkType;
                    m_opponentPerkState.Add(athleteId, perkState);
                }
            }

            // The HUD handling is the same as in PerksComponent. It runs only for the local side
            // while waiting for the user's swing, plays a jingle for some types, and passes 0 to
            // ChangePerk when a perk is turned off.
            if (updateHUD && localUser && m_database.m_FCMState.m_currentState == GameStateType.DERBY_WAITING_FOR_USER_SWING)
            {
                Entity uiEntity = m_entityManager.FindEntityByTag(TagTable.Values.UI_TAG);

                if (uiEntity != null)
                {
                    DerbyHUDMeterComponent derbyHUDMeterComponent = uiEntity.GetComponent<DerbyHUDMeterComponent>();

                    if (active)
                    {
                        if (perkType == PerkTypes.BallPro)
                        {
                            ManagerLocator.Audio.PlayJingle(3);
                        }

                        if (perkType == PerkTypes.FastTimes || perkType == PerkTypes.BadIdea)
                        {
                            ManagerLocator.Audio.PlayJingle(27);
                        }

                        derbyHUDMeterComponent.TriggerTimeStopped();

                        derbyHUDMeterComponent.ChangePerk((int)perkType);
                    }
                    else
                    {
                        derbyHUDMeterComponent.ChangePerk(0);
                    }
                }
            }
        }
        
        /// <summary>
        /// Only updates entries that already exist. If no athlete on that side holds the perk,
        /// nothing changes, and no HUD update is made.
        /// </summary>
        public void ChangePerkState(PerkTypes type, bool active, bool localUser)
        {
            PersonalPerkState perkState;
            if (localUser)
            {
                foreach (var entry in m_localPerkState)
                {
                    if (entry.Value.ChosenPerk == type)
                    {
                        // Writing to the PersonalPerkState object does not change the dictionary
                        // itself, so the foreach stays valid.
                        entry.Value.IsActive = active;
                        entry.Value.ChosenPerk = type;
                        break;
                    }
                }
            }
            else
            {
                foreach (var entry in m_opponentPerkState)
                {
                    if (entry.Value.ChosenPerk == type)
                    {
                        entry.Value.IsActive = active;
                        entry.Value.ChosenPerk = type;
                        break;
                    }
                }
            }
        }
        
        public void Initialise()
        {
            // m_initialised is set before building and never cleared in this class, so only the
            // first call has any effect.
            if (!m_initialised)
            {
                m_initialised = true;

                m_localPerkState.Clear();
                m_opponentPerkState.Clear();

                // The local side is built before the opponent, so its random draws come first from
                // the shared generator.
                CreateInitialPerkState(true);
                CreateInitialPerkState(false);
            }
        }

        /// <summary>
        /// Subscribes the base class's OnPerkChange to PerkChange by its enum name, targeted at
        /// this component's entity.
        /// </summary>
        public override void OnStart()
        {
            ManagerLocator.Event.AddTargetedCallback(OnPerkChange, GameEvent.PerkChange.ToString(), this, EntityId, SharedObjectId.None, true);
        }

        public override void OnUpdate()
        {
            DetermineOnlineOrAgainstOpponent();
            // The guard inside Initialise means this builds the maps only on the first frame that
            // is online or against an opponent.
            if (DetermineOnlineOrAgainstOpponent())
            {
                Initialise();
            }
        }

        /// <summary>
        /// Hides the base member with the same value, so code here can keep using the m_database
        /// name.
        /// </summary>
        protected new Database m_database { get { return base.m_database; } }
        private bool m_initialised = false;
        /// <summary>
        /// Local user's state keyed by athlete. Both maps are cleared only by Initialise.
        /// </summary>
        private Dictionary<Athlete.ID, PersonalPerkState> m_localPerkState = new Dictionary<Athlete.ID, PersonalPerkState>();
        private Dictionary<Athlete.ID, PersonalPerkState> m_opponentPerkState = new Dictionary<Athlete.ID, PersonalPerkState>();
        /// <summary>
        /// Drives the random perk pick in online or opponent play.
        /// </summary>
        private OnlineFastRandom random = new OnlineFastRandom();
    }
}
