/*
 * Draws a health marker over each player near the focused player, refreshed once per main-camera
 * render. Every frame the players found within Range are stamped with a frame flag that flips each
 * frame, and links whose flag was not refreshed are swept out afterwards. Markers are created,
 * moved and removed through the UI bridge. The focused player comes from the session's
 * focus-change event, and a HUD setup request empties the link table. OnCreate must run before
 * rendering, because it builds the table and the bridge and session references.
 */
using Ixtarex.Engine;
using Ixtarex.Templates;
using System.Collections.Generic;

using TORBELIX;
using TORBELIX.sim;
using UserInterface;
using DBGame;
using Game.Utils;

namespace Game.Components.Sim
{
    [KeepInHeadlessMode(false)]
    public class HealthBarManager : Component
    {
        #region properties
        /// <summary>
        /// Radius of the cylinder searched around the focused player.
        /// </summary>
        public float Range { get; set; } = 20.0f;
        #endregion
        #region variables
        protected GameBridgeComponent m_UIBridge = null;
        protected GameplaySessionComponent m_gamePlaySession = null;
        protected SpatialPartitionBaseComponent m_spatialPartition = null;
        protected IControllable m_activePlayer = null;
        /// <summary>
        /// Ties one player to its marker; m_frameToggle holds the manager's flag value from the
        /// last frame that player was found.
        /// </summary>
        protected class PlayerUILink
        {
            public bool m_frameToggle = false;
            public Player m_targetPlayer = null;
            public int m_linkedUI = int.MaxValue;
        }
        /// <summary>
        /// Keyed by player Index, so each player has at most one marker.
        /// </summary>
        protected Dictionary<short, PlayerUILink> m_playersInRange = null;
        /// <summary>
        /// Flips once per frame, so a link whose flag differs was not found this frame.
        /// </summary>
        protected bool m_frameToggle = false;
        /// <summary>
        /// Keys are gathered here because entries can't be removed from the dictionary while it is
        /// being enumerated.
        /// </summary>
        protected List<short> m_linksToRemove = new List<short>();

        #endregion

        #region virtual //callbacks
        /// <summary>
        /// Tries to find the partitioner early; rendering retries if it is still missing.
        /// </summary>
        public override void OnActivate()
        {
            if (m_spatialPartition == null)
            {
                m_spatialPartition = World.FindSpatialPartitioner();
                if (m_spatialPartition == null)
                {
                    return;
                }
            }
            
        }


        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            base.OnBeforeRender(renderInfo);

            // Other cameras are skipped so the flag flips only once per frame even when several
            // cameras render.
            if (renderInfo.Camera != World.MainCamera)
            {
                return;
            }

            if (m_spatialPartition == null)
            {
                m_spatialPartition = World.FindSpatialPartitioner();
            }

            if (m_activePlayer == null || m_spatialPartition == null)
            {
                return;
            }

            // Example: the flag goes from false to true, and players found now are set to true. A
            // player who left range keeps false, which no longer matches, so its link is swept
            // below.
            m_frameToggle = !m_frameToggle;
            var mainCamera = World.MainCamera;
            Vector2 screenSize = new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height);
            
            var searchResults = m_spatialPartition.FindWithinCylinder<Player>(m_activePlayer.WorldPosition, Range);
            foreach (var player in searchResults)
            {
                // Only visible players and the focused player itself get markers.
                if (player.IsVisible || player == m_activePlayer)
                {
                    if (m_playersInRange.TryGetValue(player.Index, out PlayerUILink link))
                    {
                        link.m_frameToggle = m_frameToggle;
                    }
                    else
                    {
                        // The focused player's marker gets an empty name, and so does any player
                        // without a session record.
                        string playerName = string.Empty;
                        if (player != m_activePlayer && m_gamePlaySession.PlayerRecords.ContainsKey(player.ID))
                        {
                            playerName = m_gamePlaySession.PlayerRecords[player.ID].Username;
                        }
                        m_playersInRange.Add(player.Index, new PlayerUILink
                        {
                            m_frameToggle = m_frameToggle,
                            m_targetPlayer = player,
                            m_linkedUI = GetHealthUI(playerName)
                        });
                    }
                }
            }
            
            // Cleared first so keys from the previous frame are not removed again.
            m_linksToRemove.Clear();
            
            // remove stale links, update the others
            foreach (var link in m_playersInRange)
            {
                // A link is dropped if its player was not found this frame, is null or is no
                // longer alive.
                if(link.Value.m_frameToggle != m_frameToggle || link.Value.m_targetPlayer == null || !link.Value.m_targetPlayer.IsAlive)
                {
                    RemoveHealthUI(link.Value.m_linkedUI);
                    m_linksToRemove.Add(link.Key);
                }
                else
                {
                    // update
                    DBGame.Database databaseGame = World.GetDatabaseGame();
                    // The offset from the game database lifts the marker above the interpolated
                    // position before it is projected to the screen.
                    Vector3 offset = global::Game.Utils.DatabaseUtils.ToVector(databaseGame.Get(databaseGame.m_globalPlayerOffsets.m_healthBarOffset));
                    Vector2 position = mainCamera.WorldToScreen(link.Value.m_targetPlayer.m_position_interpolation.GameObject.WorldPosition + offset, screenSize);
                    float health = link.Value.m_targetPlayer.HealthFraction;
                    UpdateUI(link.Value.m_linkedUI, position, health);
                }
            }
            // Removal happens only after enumeration has finished.
            foreach (var index in m_linksToRemove)
            {
                m_playersInRange.Remove(index);
            }
        }
        #endregion

        protected void UpdateUI(int index, Vector2 screenPos, float health)
        {
            m_UIBridge.UpdateHealthMarker(index, screenPos, health);
        }

        protected int GetHealthUI(string name)
        {
            return m_UIBridge.AddHealthMarker(name);
        }

        protected void RemoveHealthUI(int healthMarkerIndex)
        {
            m_UIBridge.RemoveHealthMarker(healthMarkerIndex);
        }

        /// <summary>
        /// Subscribes to focus changes and HUD setup requests; nothing is drawn until a focus
        /// change sets m_activePlayer.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            m_UIBridge = World.LevelComponents?.GetComponent<GameBridgeComponent>();
            m_gamePlaySession = World.GetGlobalComponent<GameplaySessionComponent>();
            m_gamePlaySession.OnClientFocusChanged += ClientFocusChanged;
            m_playersInRange = new Dictionary<short, PlayerUILink>();
            m_UIBridge.SetupHudRequested += OnSetupHud;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            m_UIBridge.SetupHudRequested -= OnSetupHud;
        }

        void ClientFocusChanged(IControllable oldFocus, IControllable newFocus)
        {
            m_activePlayer = newFocus;
        }
        /// <summary>
        /// Forgets all links, so the next frame adds new markers for the players in range.
        /// </summary>
        void OnSetupHud()
        {
            m_playersInRange.Clear();
        }
    }
}
