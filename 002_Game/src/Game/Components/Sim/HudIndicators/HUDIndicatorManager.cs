/*
 * Drives directional HUD markers for nearby sound events, and the hazard safe-zone marker. On a
 * fixed interval, registered sources and receivers refresh. The local player's detected events are
 * then packed into per-category counts and one flat list and passed to RPCSendHudCommands, which
 * rotates snapshots, stamps new entries and releases unreferenced bridge markers. Each frame on a
 * non-headless world, OnUpdate blends old entries toward new ones, works out life progress and
 * alpha, and places one bridge marker per category and network ID. OnCreate must allocate the
 * per-category tables before any update.
 */
using Game.Components.Online;

using TORBELIX;
using TORBELIX.sim;

using DBGame;

using Ixtarex.Engine;
using Ixtarex.Aspects;

using UserInterface;
using UserInterface.BridgeTypes;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Game.Components.Sim.HudIndicators
{
    public class HUDIndicatorManager : Component, IFastAccess
    {
        /// <summary>
        /// Fractions of an indicator's life (0 to 1): below FadeInPercent the alpha ramps up from
        /// zero, and above FadeOutPercent it ramps back down to zero; see GetAlpha.
        /// </summary>
        public float FadeInPercent { get; set; }
        public float FadeOutPercent { get; set; }
        /// <summary>
        /// Base alphas chosen in GetAlpha: OnScreenAlpha when the bridge reports the marker on
        /// screen and the target is not visible, OffScreenAlpha otherwise.
        /// </summary>
        public float OnScreenAlpha { get; set; }
        public float OffScreenAlpha { get; set; }

        /// <summary>
        /// Seconds, used only for the movement category when SkipStationaryHide is false: the icon
        /// stays hidden until StationaryMovementIconHideTime has passed, then fades in over
        /// StationaryFadeInTime.
        /// </summary>
        public float StationaryFadeInTime { get; set; }
        public float StationaryMovementIconHideTime { get; set; }
        /// <summary>
        /// Defaults to true, which bypasses the stationary hide and fade for movement icons
        /// entirely.
        /// </summary>
        public bool SkipStationaryHide { get; set; } = true;

        /// <summary>
        /// Interval in seconds between server refreshes; OnUpdate carries any overshoot forward
        /// instead of resetting to zero.
        /// </summary>
        public float HudIndicatorUpdateTime { get; set; }

        private NetworkConnectionTracker m_networkConnectionTracker;
        private GameplaySessionComponent m_gameplaySessionComponent;
        private GameBridgeComponent m_gameBridge;

        /// <summary>
        /// Per-category tables keyed by network ID and indexed by the numeric HudIndicatorTypes
        /// value. The old table holds the snapshot from before the last received update and the new
        /// table holds the latest one; each frame blends old positions toward new.
        /// </summary>
        private Dictionary<short, IndicatorEvent>[] m_oldIndicators;
        private Dictionary<short, IndicatorEvent>[] m_newIndicators;
        /// <summary>
        /// Per category, maps a network ID to the marker element ID handed out by the bridge, so
        /// each source keeps one marker across frames.
        /// </summary>
        private Dictionary<short, int>[] m_netIdToHudMapping;

        private List<IndicatorSource> m_transmitters;
        private List<IndicatorEventReceiver> m_receivers;

        private Database m_database;

        /// <summary>
        /// Predicted server send time when the last update arrived, and the gap between the last
        /// two arrivals; together they give OnUpdate its blend coefficient.
        /// </summary>
        private Time m_timeOfLastUpdate;
        private Time m_timeBetweenLastUpdates;
        /// <summary>
        /// Seconds accumulated since the last refresh.
        /// </summary>
        private float m_timeSinceLastUpdate;

        private HazardAreaComponent m_hazardAreaComponent;

        /// <summary>
        /// One wire entry per indicator; entries for all categories sit in a single list, grouped
        /// by category in index order, with the counts sent separately.
        /// </summary>
        public struct NetworkHudElement
        {
            public short networkID;
            /// <summary>
            /// Filled through NetworkConnectionTracker.CompressTime when sent.
            /// </summary>
            public ushort startTime;
            public Vector3 worldPos;
        }

        public override void OnUpdate()
        {
            // Subtracting rather than zeroing keeps the refresh rate steady: with an interval of
            // 0.1 and 0.13 accumulated, 0.03 carries into the next frame. At most one refresh runs
            // per frame, even after a long frame.
            m_timeSinceLastUpdate += this.World.DeltaTime.Seconds;
            if (m_timeSinceLastUpdate > HudIndicatorUpdateTime)
            {
                m_timeSinceLastUpdate -= HudIndicatorUpdateTime;
                ServerRefreshIndicators();
            }

            // Headless worlds still refresh and send, but draw nothing.
            if (World.Headless)
            {
                return;
            }

            // Figure out a lerp coef
            float lerpCoef = 0.0f;
            // The coefficient is the fraction of the previous update gap that has passed since the
            // last update. Example: last update at 10.0 s, previous gap 0.2 s and predicted send
            // time 10.1 s give 0.5; at 10.3 s it clamps to 1. With no positive gap it stays 0, so
            // old positions are drawn as they are.
            if (m_timeBetweenLastUpdates.Milliseconds > 0.0f)
            {
                lerpCoef = GameMath.Clamp01((float)((m_networkConnectionTracker.PredictedServerSendTime - m_timeOfLastUpdate).Seconds / m_timeBetweenLastUpdates.Seconds));
            }

            // Get the World position of the player
            IControllable localPlayer = m_gameplaySessionComponent.LocalPlayer;
            // With no local player, Vector3.Zero is used as the player position for the rest of
            // this frame, including the hazard checks.
            Vector3 playerWorldPos = (localPlayer != null) ? localPlayer.WorldPosition : Vector3.Zero;

            float timeSinceLastMove = 0.0f;

            // Only entries in the old tables are drawn, so an ID first seen in the latest update
            // gets a marker only after the next update rotates it into the old table.
            for (int i = 0; i < m_oldIndicators.Length; i++)
            {
                foreach (var indicator in m_oldIndicators[i].Values)
                {
                    // Lerp between the old and new values
                    short networkID = indicator.m_indicatorNetworkID;
                    Vector3 worldPos = indicator.m_worldPos;
                    Time startTime = indicator.m_startTime;
                    IndicatorEvent indicatorToLerpTo;
                    // When the same ID is in the latest update, the position moves part way toward
                    // the new one; otherwise the old cached position is used.
                    if (m_newIndicators[i].TryGetValue(networkID, out indicatorToLerpTo))
                    {
                        worldPos = Vector3.Lerp(worldPos, indicatorToLerpTo.m_worldPos, lerpCoef);
                        // HACK! this alone can cause NaN values in the enum of Time
                        startTime += (indicatorToLerpTo.m_startTime - startTime) * lerpCoef;
                    }

                    //Get top level guff        
                    bool isVisible = indicator.m_visibility?.IsVisible ?? false;

                    // Work out how much life this object has left
                    Time timeSinceStart = m_networkConnectionTracker.PredictedServerSendTime - indicator.m_startTime;
                    // Life progress uses the old entry's start time. Example: started at 5.0 s,
                    // duration 2 and now 6.0 s give 0.5.
                    float percentThroughLife = GameMath.Clamp01((float)timeSinceStart.Seconds / indicator.m_duration);

                    // The visibility flag is true only for indicators linked to a player that
                    // reports itself visible; GetAlpha then hides such a marker whenever it lands
                    // on screen.
                    UpdateHUDIcon(i, networkID, percentThroughLife, timeSinceLastMove, isVisible, playerWorldPos, worldPos);
                }
            }

            // The safe-zone marker is shown only when the session has started, a hazard area
            // exists and is active, the player position is inside it, and the bridge reports the
            // marker off screen; every other branch hides it.
            if (m_gameplaySessionComponent != null)
            {
                if (m_gameplaySessionComponent.GamePhase == GameplaySessionComponent.GameSessionPhase.Started)
                {
                    if (m_hazardAreaComponent != null)
                    {
                        if (m_hazardAreaComponent.IsHazzardActivated)
                        {
                            if (m_hazardAreaComponent.PositionIsInHazardArea(playerWorldPos))
                            {
                                // Points the marker at the nearest edge of the hazard area and
                                // passes the distance to that edge for display.
                                Vector3 worldPosToPlayer = m_hazardAreaComponent.GetClosestPointOnEdge(playerWorldPos);
                                Vector2 screenSpaceDir = GetScreenSpaceDirectionOfIndicator(playerWorldPos, worldPosToPlayer);
                                float distance = m_hazardAreaComponent.GetDistanceFromEdgeOfHazardArea(playerWorldPos);
                                bool isOnScreen = m_gameBridge.UpdateSafeZoneMarker(screenSpaceDir, distance);

                                if (isOnScreen)
                                {
                                    m_gameBridge.SetVisibility(HudElement.SafeZone, false);
                                }
                                else
                                {
                                    m_gameBridge.SetVisibility(HudElement.SafeZone, true);
                                }
                            }
                            else
                            {
                                m_gameBridge.SetVisibility(HudElement.SafeZone, false);
                            }
                        }
                        else
                        {
                            m_gameBridge.SetVisibility(HudElement.SafeZone, false);
                        }
                    }
                    else
                    {
                        m_gameBridge.SetVisibility(HudElement.SafeZone, false);
                    }
                }
                else
                {
                    m_gameBridge.SetVisibility(HudElement.SafeZone, false);
                }
            }
            else
            {
                m_gameBridge.SetVisibility(HudElement.SafeZone, false);
            }
        }

        /// <summary>
        /// Sources are kept regardless of owner; ServerRefreshIndicators asks the active ones to
        /// maintain their lists.
        /// </summary>
        public void Register(IndicatorSource transmitter)
        {
            m_transmitters.Add(transmitter);
        }

        public void Register(IndicatorEventReceiver receiver)
        {
            // Only the local player's receiver is tracked; any other receiver is ignored and never
            // runs detection here.
            if (receiver.m_parentPlayer == m_gameplaySessionComponent.LocalPlayer)
            {
                m_receivers.Add(receiver);
            }
        }

        public void DeRegister(IndicatorSource transmitter)
        {
            m_transmitters.Remove(transmitter);
        }

        public void DeRegister(IndicatorEventReceiver receiver)
        {
            // Removing a receiver that was never registered does nothing.
            if (m_receivers.Contains(receiver))
            {
                m_receivers.Remove(receiver);
            }
        }

        #region Network Calls

        /// <summary>
        /// Applies one update: rotate the tables, record timing, then rebuild the latest table from
        /// the packed list. activeIndicators holds category 0's entries first, then category 1's,
        /// with catagoryCount[i] entries for category i. Example: counts [2,1,0] over three entries
        /// mean indexes 0 and 1 are category 0 and index 2 is category 1.
        /// </summary>
        public void RPCSendHudCommands(string targetPlayerID, int[] catagoryCount, List<NetworkHudElement> activeIndicators)
        {
            // Must run before new entries are written, so the old tables keep the previous
            // snapshot and expired entries are dropped.
            RemoveUnusedIndicators();

            // Gap between this update and the previous one, then the new reference time; OnUpdate
            // divides by this gap.
            m_timeBetweenLastUpdates = m_networkConnectionTracker.PredictedServerSendTime - m_timeOfLastUpdate;
            m_timeOfLastUpdate = m_networkConnectionTracker.PredictedServerSendTime;

            int activeindicatorIndexInList = 0;
            for (int i = 0; i < IndicatorEvent.IndicatorTypeCout() && i < catagoryCount.Length; i++)
            {
                // Any config whose name byte equals the category index; if none exists, the
                // category's entries are skipped.
                HudIndicatorConfig config = m_database.m_hudIndicatorConfigs.FirstOrDefault(x => (byte)x.m_name == i);
                // A category with no config still advances the offset, so later categories read
                // their own entries.
                if (config == null)
                {
                    activeindicatorIndexInList += catagoryCount[i];
                    continue;
                }

                for (int j = 0; j < activeIndicators.Count && j < catagoryCount[i]; j++)
                {
                    ISettableVisiblity visControler = null;
                    // Linking the indicator to a known player lets that player's visibility drive
                    // alpha; unknown IDs get no link.
                    if (m_gameplaySessionComponent.PlayerLookup.TryGetValue(activeIndicators[activeindicatorIndexInList + j].networkID, out Player testPlayer))
                    {
                        visControler = testPlayer;
                    }

                    // The entry's start time is stamped with the current predicted send time, and
                    // duration, intensity and range come from the category's config.
                    IndicatorEvent indicator = new IndicatorEvent()
                    {
                        m_indicatorNetworkID = activeIndicators[activeindicatorIndexInList + j].networkID,
                        m_indicatorType = (HudIndicatorTypes)i,
                        m_visibility = visControler,
                        m_worldPos = activeIndicators[activeindicatorIndexInList + j].worldPos,
                        m_startTime = m_networkConnectionTracker.PredictedServerSendTime,
                        m_duration = config.m_duration,
                        m_intensity = config.m_intensity,
                        m_range = config.m_range
                    };
                    // Writing by key replaces any entry with the same ID, so an ID repeated within
                    // a category keeps the last one, and an ID re-sent each update keeps
                    // refreshing its start time.
                    m_newIndicators[i][indicator.m_indicatorNetworkID] = indicator;
                }
                activeindicatorIndexInList += catagoryCount[i];
            }

            // Runs after the new tables are filled, so markers are released only for IDs absent
            // from both tables.
            RemoveUnusedHUDGraphicLinks();
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// For each category, rebuilds the old table from the new one, keeping entries still within
        /// their duration and deleting expired ones from the new table too. Entries missing from an
        /// update are not removed; they persist until they expire. Example: start 10 s, duration 2
        /// and now 12.5 s is dropped; now 11.5 s is kept.
        /// </summary>
        protected void RemoveUnusedIndicators()
        {
            Time currentServerTime = m_networkConnectionTracker.PredictedServerSendTime;

            List<short> unusedKeys = new List<short>();
            for (int i = 0; i < IndicatorEvent.IndicatorTypeCout(); i++)
            {
                // Remove everything old
                m_oldIndicators[i].Clear();

                // Copy over everything new, removing stuff only used once
                foreach (var indicator in m_newIndicators[i])
                {
                    // Only strictly more seconds than the duration counts as expired, the same
                    // test as IndicatorEvent.IsStillActive.
                    if ((currentServerTime - indicator.Value.m_startTime).Seconds > indicator.Value.m_duration)
                    {
                        // Mark for removal
                        unusedKeys.Add(indicator.Key);
                    }
                    else
                    {
                        m_oldIndicators[i].Add(indicator.Key, indicator.Value);
                    }
                }

                // Remove the unused keys
                foreach (short key in unusedKeys)
                {
                    // Keys were gathered first because a dictionary cannot be changed while it is
                    // being enumerated.
                    m_newIndicators[i].Remove(key);
                }
                // Cleared so keys from one category are not removed from the next.
                unusedKeys.Clear();
            }
        }

        /// <summary>
        /// Looks up or creates the marker for this category and ID, places it, then sets its alpha
        /// from on-screen state, visibility and life progress.
        /// </summary>
        protected void UpdateHUDIcon(int catagory, short netID, float percentThroughLife, float timeSinceLastMove, bool isVisible, Vector3 playerWorldPos, Vector3 targetWorldPos)
        {
            // This will get the HUD element ID to change stuff related to
            if (!m_netIdToHudMapping[catagory].TryGetValue(netID, out int hudElementID))
            {
                // GetHudIcon also records the new mapping, so later frames find it.
                hudElementID = GetHudIcon(catagory, netID); // Create a new one if it doesnt already exist
            }

            // Get the offset in SS
            Vector2 screenSpaceDir = GetScreenSpaceDirectionOfIndicator(playerWorldPos, targetWorldPos);

            // Set position - this isnt always necesarally on screen
            bool isOnScreen = m_gameBridge.SetSoundMarkerPosition(hudElementID, screenSpaceDir);

            // Get the alpha
            float newAlpha = GetAlpha(catagory, isOnScreen, isVisible, timeSinceLastMove, percentThroughLife);
            m_gameBridge.SetSoundMarkerAlpha(hudElementID, newAlpha);
        }

        /// <summary>
        /// The alpha is built in stages: base alpha by screen state, optional stationary scaling
        /// for movement icons, then fade in or out by life progress.
        /// </summary>
        protected float GetAlpha(int catagory, bool isOnScreen, bool visiblility, float timeSinceLastMove, float percent)
        {
            float newAlpha = OffScreenAlpha;

            // Check Max
            if (isOnScreen)
            {
                // A visible target that is on screen gets no marker at all.
                if (visiblility)
                {
                    return 0.0f;
                }

                newAlpha = OnScreenAlpha;
            }

            // Check Min
            if (catagory == (int)HudIndicatorTypes.MovementType)
            {
                if (!SkipStationaryHide)
                {
                    if (timeSinceLastMove < StationaryMovementIconHideTime)
                    {
                        return 0.0f;
                    }
                    // Example: hide time 1, fade time 0.5 and 1.25 seconds since moving give a
                    // factor of 0.5.
                    newAlpha *= GameMath.Clamp01((timeSinceLastMove - StationaryMovementIconHideTime) / StationaryFadeInTime);
                }
            }

            // Check fade percentage
            if (percent < FadeInPercent) // Fading in
            {
                // Example: FadeInPercent 0.2, progress 0.1 and base 0.8 give 0.4. Progress is
                // clamped to 0..1, so a FadeInPercent of 0 never enters this branch.
                newAlpha = GameMath.Lerp(0.0f, newAlpha, percent / FadeInPercent);
            }
            else if (percent > FadeOutPercent) // Fading out
            {
                // Example: FadeOutPercent 0.8 and progress 0.9 give a factor of 0.5, halving the
                // alpha. A FadeOutPercent of 1 never enters this branch, because progress cannot
                // exceed 1.
                newAlpha = GameMath.Lerp(newAlpha, 0.0f, (percent - FadeOutPercent) / (1.0f - FadeOutPercent));
            }

            return newAlpha;
        }

        /// <summary>
        /// Returns the screen projection of the end of a line from the player toward the target.
        /// The camera plane sits at the near distance in front of the camera and faces forward.
        /// </summary>
        protected Vector2 GetScreenSpaceDirectionOfIndicator(Vector3 playerPos, Vector3 indicatorPos)
        {
            CameraComponent camera = World.MainCamera;
            var cameraPlane = Ixtarex.Engine.Plane.FromPointNormal(camera.GameObject.WorldPosition + camera.GameObject.Front * camera.Near, camera.GameObject.Front);

            Line3 lineFromPlayerToIndicator = Line3.FromPoints(playerPos, indicatorPos);

            // Check if the indicator is behind the camera and if so project it against the plane of the 
            var collisionPoint = cameraPlane.IntersectWithLine(lineFromPlayerToIndicator);
            var lineDirFromPlayerToCamera = Line3.FromPoints(playerPos, collisionPoint);

            // We need to check that it is actually in the opposite direction and also shorter
            // Taking out the z axis from the direction as we need to safely accept small deviations of upwards lines, but not downwards lines
            if (((lineDirFromPlayerToCamera.NormalizedDirection - lineFromPlayerToIndicator.NormalizedDirection).LengthSq < 1.0f) &&
                (lineDirFromPlayerToCamera.Direction.LengthSq < lineFromPlayerToIndicator.Direction.LengthSq))
            {
                // use the projected direction instead
                lineFromPlayerToIndicator = lineDirFromPlayerToCamera;
            }

            // Find the screen space direction. The Z is not important after this point and can be safely stripped off
            Vector2 screenSpaceDir = camera.WorldToScreen(lineFromPlayerToIndicator.End, new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
            return screenSpaceDir;
        }

        /// <summary>
        /// Releases bridge markers for IDs found in neither the old nor the new table of their
        /// category. Keys are gathered before removal because RemoveHudIcon edits the dictionary
        /// being scanned.
        /// </summary>
        protected void RemoveUnusedHUDGraphicLinks()
        {
            for (int i = 0; i < m_netIdToHudMapping.Length; i++)
            {
                // Get the unused keys (ID we have but no longer exist in the other list)
                var unusedKeys = new List<short>();
                foreach (short key in m_netIdToHudMapping[i].Keys)
                {
                    if (!m_oldIndicators[i].ContainsKey(key) && !m_newIndicators[i].ContainsKey(key))
                    {
                        unusedKeys.Add(key);
                    }
                }

                //remove the references to the bridge elements that that no longer are used.
                for (int j = 0; j < unusedKeys.Count; j++)
                {
                    RemoveHudIcon(i, unusedKeys[j]);
                }
            }
        }

        /// <summary>
        /// Creates a bridge marker for the category and records it. It is only called after a
        /// lookup miss, so Add never meets a duplicate key. Categories outside the three listed
        /// keep the Footsteps default.
        /// </summary>
        protected int GetHudIcon(int catagory, short networkID)
        {
            //create a new element
            SoundMarkerType markerType = SoundMarkerType.Footsteps;
            switch (catagory)
            {
                case (int)HudIndicatorTypes.MovementType:
                    markerType = SoundMarkerType.Footsteps;
                    break;
                case (int)HudIndicatorTypes.MovementWeaponType:
                    markerType = SoundMarkerType.Gunfire;
                    break;
                case (int)HudIndicatorTypes.FireWeaponType:
                    markerType = SoundMarkerType.Ability;
                    break;
            }

            int newSoundMarkerElementID = m_gameBridge.AddSoundMarker(markerType);
            m_netIdToHudMapping[catagory].Add(networkID,newSoundMarkerElementID);
            return newSoundMarkerElementID;
        }

        protected void RemoveHudIcon(int catagory, short networkID)
        {
            //remove the old
            if (m_netIdToHudMapping[catagory].TryGetValue(networkID, out int indexToRemove))
            {
                //remove
                m_gameBridge.RemoveSoundMarker(indexToRemove);
                //delete the key from the entries
                m_netIdToHudMapping[catagory].Remove(networkID);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Looks up shared components and allocates one old, new and mapping table per category;
        /// the rest of the class assumes these exist. m_gameBridge stays null when the world has no
        /// level components.
        /// </summary>
        protected override void OnCreate()
        {
            m_hazardAreaComponent = HazardAreaComponent.GetHazardAreaComponent(World);
            m_database = World.GetDatabaseGame();

            m_gameBridge = World.LevelComponents?.GetComponent<GameBridgeComponent>();
            m_gameplaySessionComponent = World.GetGlobalComponent<GameplaySessionComponent>();
            m_networkConnectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();

            m_oldIndicators = new Dictionary<short, IndicatorEvent>[IndicatorEvent.IndicatorTypeCout()];
            m_newIndicators = new Dictionary<short, IndicatorEvent>[IndicatorEvent.IndicatorTypeCout()];
            m_netIdToHudMapping = new Dictionary<short, int>[IndicatorEvent.IndicatorTypeCout()];

            for (int i = 0; i < m_oldIndicators.Length; i++)
            {
                m_netIdToHudMapping[i] = new Dictionary<short, int>();
                m_oldIndicators[i] = new Dictionary<short, IndicatorEvent>();
                m_newIndicators[i] = new Dictionary<short, IndicatorEvent>();
            }

            m_transmitters = new List<IndicatorSource>();
            m_receivers = new List<IndicatorEventReceiver>();
        }

        /// <summary>
        /// Server-side step: active sources update their lists, each registered receiver detects
        /// nearby sounds, and the result is packed and applied.
        /// </summary>
        protected void ServerRefreshIndicators()
        {
            foreach (IndicatorSource trans in m_transmitters)
            {
                if (trans.Active)
                {
                    trans.MaintainList();
                }
            }

            //do a loop for all the receivers (player gameobject) that are connected
            //so far we will only have local players (players that we see all of their indicators)

            foreach (IndicatorEventReceiver rec in m_receivers)
            {
                //go through the list of indicators
                rec.DetectAllSoundsInRadius();
            }

            SendClientData();
        }

        /// <summary>
        /// Packs the local player's detected indicators in the layout RPCSendHudCommands expects,
        /// then calls it directly.
        /// </summary>
        protected void SendClientData()
        {
            //for all clients, send their indicators that are within range
            PlayerRecordComponent playerRecord = m_gameplaySessionComponent.LocalPlayerRecord;

            // Only the local player is sent to, and only while active and connected (a server has none).
            if (playerRecord != null && playerRecord.Active && playerRecord.IsConnected)
            {
                var rec = playerRecord.Player?.GameObject.GetComponent<IndicatorEventReceiver>();
                if (rec != null)
                {
                    //create a list of the indicator type totals that are being represnted
                    int[] catagoryCount = new int[IndicatorEvent.IndicatorTypeCout()];
                    List<NetworkHudElement> activeIndicators = new List<NetworkHudElement>();


                    for (int i = 0; i < rec.m_indicatorCatagories.Length; i++)
                    {
                        HudIndicatorConfig config = m_database.m_hudIndicatorConfigs.FirstOrDefault(x => (byte)x.m_name == i);
                        // The per-category cap comes from the config's m_maxNumberToShow, or 3
                        // when no config matches; the movement category always uses the receiver's
                        // own cap instead.
                        int maxElements = (config == null) ? 3 : (int)config.m_maxNumberToShow;

                        // Clamp max movement count
                        if (i == (int)HudIndicatorTypes.MovementType)
                        {
                            maxElements = rec.m_maxMovementIndicatorCount;
                        }

                        //find how many unique elements we represent
                        catagoryCount[i] = Ixtarex.Engine.GameMath.Min(maxElements, rec.m_indicatorCatagories[i].Count);

                        // Example: a cap of 3 with five detected events gives a count of 3, and
                        // only the first three in the dictionary's enumeration order are sent.
                        int addedElementCounter = 0;
                        //List of keys from indicator network ID
                        foreach (var indicatorEvent in rec.m_indicatorCatagories[i].Values)
                        {
                            if (addedElementCounter >= catagoryCount[i])
                            {
                                break;
                            }
                            // Each entry takes the live position when linked to a player,
                            // otherwise the cached one, plus the current predicted server time in
                            // compressed form.
                            activeIndicators.Add(new NetworkHudElement()
                            {
                                networkID = indicatorEvent.m_indicatorNetworkID,
                                startTime = m_networkConnectionTracker.CompressTime(m_networkConnectionTracker.PredictedServerTime),
                                worldPos = indicatorEvent.WorldPosition
                            });
                            addedElementCounter++;
                        }
                    }
                    // Counts and entries were appended in the same category order, which keeps the
                    // flat list aligned with the counts.
                    RPCSendHudCommands(World.GetClient()?.Session()?.Credential.FormattedCredential, catagoryCount, activeIndicators);
                }
            }
        }

        #endregion
    }
}
