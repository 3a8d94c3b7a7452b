using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using TORBELIX;
using TORBELIX.sim;



namespace Game.Components.Sim.HudIndicators
{
    /// <summary>
    /// Is a Parent Component that is Meant to Receive Indicators From the Environment, adding them to the list of appropriate type
    /// </summary>
    public class IndicatorEventReceiver : Component, IFastAccess
    {
        // The Sort list containing the current relevant sounds of each Indicator Type.
        public SortedList<float, IndicatorEvent>[] m_indicatorCatagories;

        // the range that the player can hear other player's movement
        public float m_movementDetectRange;

        // the Movement Indicator's Max Number to show.
        public int m_maxMovementIndicatorCount;

        // the parent player of this Indicator Event Receiver
        public IControllable m_parentPlayer;

        // The global Indicator Manager
        private HUDIndicatorManager m_IndicatorManager;

        // the connection tracker that is used to determine synchronized server time
        private global::Game.Components.Online.NetworkConnectionTracker m_NetworkConnectionTracker;

        // a reference to the TORBELIX Spatial structure 
        private SpatialPartitionBaseComponent m_spatialStructure;


        /// The database that we need to load Indicator settings from (Amount, Range, Size, Etc)
        private DBGame.Database m_dataBase;

        /// <summary>
        /// This Function is used to Recieve a given Indicator Event 
        /// </summary>
        /// <param name="indicator"></param>
        public void RecieveIndicatorEvent(IndicatorEvent indicator)
        {
            // We need to calculate the visability priority for the given indicator.
            var priority = indicator.IntensityAtLocation(m_parentPlayer.WorldPosition);

            // Then see if it's already in the list of events
            if (!m_indicatorCatagories[(int)indicator.m_indicatorType].ContainsKey(priority))
            {
                // Add the new indicator to the end of the list.
                m_indicatorCatagories[(int)indicator.m_indicatorType].Add(priority, indicator);
            }
            // This Indicator Event already exists, so we do not need to add it!
        }

        /// <summary>
        /// This function is called to generate the list of Player Movement Indicators for the given player
        /// </summary>
        public void DetectPlayerMovementIndicators()
        {
            // search nearby for any events that we will hear, matching the movment and player tags
            SortedList<float, IndicatorEvent> playerMovement = GetIndicatorCatigory(DBGame.HudIndicatorTypes.PlayerMovement);

            // The footstep list is emptied before it is rebuilt, so an event from a player who has
            // left range or died never survives into this pass; other categories are left as they
            // were.
            playerMovement.Clear();

            // get the list of all movement indicators
            foreach (TORBELIX.sim.Player player in m_spatialStructure.FindWithinCoarseProximity<TORBELIX.sim.Player>(m_parentPlayer.WorldPosition, m_movementDetectRange))
            {
                // only process alive objects that we're not that we're no the owner
                if (player != m_parentPlayer && player.IsAlive){
                    // get the distance squared to the object
                    var distanceSq = Vector3.DistanceSq(m_parentPlayer.WorldPosition, player.WorldPosition);

                    // Find the IndicatorSource on the Player that contains the movement
                    var nearbyPlayerSource = player.GetComponent<IndicatorSource>();

                    // See if that player contains any Player Indicators
                    if (nearbyPlayerSource.TryGetPlayerFootsteps(out var movementEvent))
                    { 
                        
                        // only hear the sounds that are within our volume 
                        if (distanceSq < m_movementDetectRange * m_movementDetectRange)
                            RecieveIndicatorEvent(movementEvent);
                    }
                }
            }
        }

        /// <summary>
        /// This function is called to generate the list of Sound Indicators that the player can hear for the exisiting player
        /// </summary>
        public void DetectAllSoundsInRadius()
        {
            // clear out the lists of sounds, they have expired or not matching it's known tags
            foreach (var item in m_indicatorCatagories)
            {
                // Every category is emptied here, so any events pushed in by sources through
                // RecieveIndicatorEvent since the last pass are dropped as well.
                item.Clear();
            }

            // get the list of all sounds
            foreach (TORBELIX.sim.Player player in m_spatialStructure.FindWithinCoarseProximity<TORBELIX.sim.Player>(m_parentPlayer.WorldPosition, m_movementDetectRange))
            {
                // only process alive objects that we're not that we're no the owner
                if (player != m_parentPlayer && player.IsAlive)
                {
                    
                    
                    // Find an indicator source , this is where we would find sound emitter for example
                    var indicatorSource = player.GetComponent<IndicatorSource>();

                    // loop over all of our events in the 
                    foreach (var item in indicatorSource.m_indicators)
                    {
                        // get the distance squared to the object
                        var distanceSq = Vector3.DistanceSq(m_parentPlayer.WorldPosition, item.Value.WorldPosition);

                        // only hear the sounds that are within our volume 
                        if (distanceSq < item.Value.RangeSqr)
                            RecieveIndicatorEvent(item.Value);
                    }
                }
            }
        }
        /// <summary>
        /// This is called when we want to clear out the HUD
        /// </summary>
        public void ClearIndicators()
        {
            // Each sorted list keeps its capacity and reversed comparer; only the entries go.
            foreach (var item in m_indicatorCatagories)
            {
                item.Clear();
            }
        }
        /// <summary>
        /// This function will return the Sorted list of one of the Indicator Catigories
        /// </summary>
        /// <param name="hudIndicatorType"></param>
        /// <returns></returns>
        public SortedList<float, IndicatorEvent> GetIndicatorCatigory(DBGame.HudIndicatorTypes hudIndicatorType)
        {
            // The enum value is used directly as the array index, so it must lie in 0..2 for the
            // three lists made in OnCreate, or this throws.
            return m_indicatorCatagories[(int)hudIndicatorType];
        }


        // When the Parent Player is created, we need to create a list of sounds, lookup the database info, and register to the HUD Indicator Manager
        protected override void OnCreate()
        {

            // gain access to the global indicator manager, needed to preload assets
            m_IndicatorManager = World.GetGlobalComponent<HUDIndicatorManager>();

            // register this input source to recieve broadcasted indicators
            m_IndicatorManager.Register(this);

            // get the connection tracker that is used to determine server synchronized times
            m_NetworkConnectionTracker = World.GetGlobalComponent<global::Game.Components.Online.NetworkConnectionTracker>();



            // find our controllable and register to the death event so we know when we die
            m_parentPlayer = GetComponents<Component>().FirstOrDefault(x => x is IControllable) as IControllable;
            // This assumes an IControllable component exists on the object; without one
            // m_parentPlayer is null and this line throws.
            m_parentPlayer.Died += OnDeath;


            // find the data base
            m_dataBase = World.GetDatabaseGame();

            // find our spatial structure
            m_spatialStructure = World.FindSpatialPartitioner();


            // Create the sort lists used
            m_indicatorCatagories = new SortedList<float, IndicatorEvent>[3];

            // create the comparer to reverse the search order
            var def = Comparer<float>.Create((x, y) => y.CompareTo(x));


            // Every category gets the PlayerMovement config's count as its initial capacity,
            // falling back to 3 when no such config exists. Capacity only presizes the list; it
            // does not cap how many entries are added. The lists sort by the reversed comparer, so
            // the loudest intensity comes first, and two events with exactly equal intensity
            // collide on the key and the second is dropped.
            for (int i = 0; i < m_indicatorCatagories.Length; i++)
            {
                // get the maximum number to show
                uint numToShow = m_dataBase.m_hudIndicatorConfigs.FirstOrDefault<DBGame.HudIndicatorConfig>(x => x.m_name == DBGame.HudIndicatorTypes.PlayerMovement)?.m_maxNumberToShow ?? 3;

                // create the sort list with the given size
                m_indicatorCatagories[i] = new SortedList<float, IndicatorEvent>((int)numToShow, def);
            }

            // setup initial indicator settings
            var config = m_dataBase.m_hudIndicatorConfigs.FirstOrDefault<DBGame.HudIndicatorConfig>(x => x.m_name == DBGame.HudIndicatorTypes.PlayerMovement);
            // Without a PlayerMovement config both values stay at their defaults of 0, so no
            // footsteps pass the range test in DetectPlayerMovementIndicators.
            if (config != null)
            {
                m_maxMovementIndicatorCount = (int)config.m_maxNumberToShow;
                // The cast truncates the range to a whole number, e.g. 12.7 becomes 12.
                m_movementDetectRange = (int)config.m_range;
            }
        }
        /// <summary>
        /// Deregister from the Indicator manager when the HUD no longer exists
        /// </summary>
        protected override void OnDestroy()
        {
            // This may run after OnDeath has already deregistered, so DeRegister is called twice
            // for the same receiver.
            m_IndicatorManager.DeRegister(this);
        }

        /// <summary>
        /// When the player dies, deregister the indicator receiver from the HUD manager
        /// </summary>
        /// <param name="player"></param>
        /// <param name="source"></param>
        private void OnDeath(TORBELIX.sim.Player player, TORBELIX.sim.DamageSource? source)
        {
            // The Died handler is never removed, and nothing here registers the receiver again
            // after a respawn.
            m_IndicatorManager.DeRegister(this);
        }
    }
}
