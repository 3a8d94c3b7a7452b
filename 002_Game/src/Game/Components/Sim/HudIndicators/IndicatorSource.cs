using System.Collections.Generic;
using System.Linq;
using Game.Components.Online;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using TORBELIX;
using TORBELIX.sim;

namespace Game.Components.Sim.HudIndicators
{
    /// <summary>
    /// Is a Component that holds the Indicators emitted by its object and transmits them to nearby receivers
    /// </summary>
    public class IndicatorSource : Component, IFastAccess
    {
        // The list of all Indicators on this object
        public Dictionary<DBGame.HudIndicatorTypes, IndicatorEvent> m_indicators;

        // This Indicator Source's max indicator range
        public float m_maxIndicateRange = 0;

        // The global Indicator Manager
        protected HUDIndicatorManager m_IndicatorManager;

        // the target object for visiblity calculations
        protected ITarget m_target;

        // the net details for adding the source network ID
        protected INetworkAuthorityDefiner m_netDetails;

        // the Settable visiblity component on the same object
        protected ISettableVisiblity m_visibility;

        // a reference to the TORBELIX Spatial structure 
        protected SpatialPartitionBaseComponent m_spatialPartition;

        // a reference to the network connection tracker, used to gain access to the server time
        protected NetworkConnectionTracker m_connectionTracker;

        // a reference to the Database, used to load settings
        protected DBGame.Database m_database;


        /// <summary>
        /// Used to get any player footsteps, return false if they cannot be found
        /// </summary>
        /// <param name="movementEvent"> Movement Event returned if found</param>
        /// <returns>True if the movement event was found</returns>
        public bool TryGetPlayerFootsteps(out IndicatorEvent movementEvent)
        {
            // Footsteps are read from here by nearby receivers instead of being pushed, which is
            // why TransmitIndicators skips the PlayerMovement type.
            return m_indicators.TryGetValue(DBGame.HudIndicatorTypes.PlayerMovement, out movementEvent);
        }

        /// <summary>
        /// Only one event per type is kept; a newer event overwrites the old one, so its lifetime
        /// restarts.
        /// </summary>
        public void ReplaceSetIndicator(IndicatorEvent movementEvent)
        {
            // just set it
            m_indicators[movementEvent.m_indicatorType] = movementEvent;
        }

        /// <summary>
        /// Removing a type that is not present does nothing.
        /// </summary>
        public void RemoveIndicator(DBGame.HudIndicatorTypes indicatorType)
        {
            m_indicators.Remove(indicatorType);
        }

        /// <summary>
        /// Only the type is used, so this removes whatever event is stored for that type, even if
        /// it is a different instance.
        /// </summary>
        public void RemoveIndicator(IndicatorEvent movementEvent)
        {
            RemoveIndicator(movementEvent.m_indicatorType);
        }

        /// <summary>
        /// Function that Generates the Indicator Event for a Given Time, based on the relivant indicators within the database, and the player's position
        /// </summary>
        /// <param name="indicatorType"> Indicator tpe to make</param>
        public void CreateIndicator(DBGame.HudIndicatorTypes indicatorType)
        {
            // find the config for the movement indicator
            var config = m_database.m_hudIndicatorConfigs.FirstOrDefault(x => x.m_name == indicatorType);

            // create a movement indicator with the proper configs that mark the start of the movement
            var indicator = new IndicatorEvent(config);

            // set the indicator network ID of the source
            indicator.m_indicatorNetworkID = m_netDetails.Index;

            // Set the beginning time of the movement equal to the predicted server send time of the player's transform
            indicator.m_startTime = m_connectionTracker.PredictedServerSendTime;

            // also set the visiblity of the component to the given source
            indicator.m_visibility = m_visibility;

            // and replace the indicator for that movement
            ReplaceSetIndicator(indicator);
        }


        /// <summary>
        /// This Function Tells the Indicator Event Receiver (IER) on each player's relivant visiblities
        /// </summary>
        public void TransmitIndicators()
        {
            // generate the new set of indicatorEvents
            CreateIndicator(DBGame.HudIndicatorTypes.PlayerMovement);

            // destroy all indicators that are old
            MaintainList();

            // No Pivot or Pivot is not alive means no to be sure that we don't add extra copys of responses.
            if (m_target != null)
                if (!m_target.IsAlive)
                    return;

            // if no indicator events exist
            if (m_indicators.Count == 0)
                return;

            // loop over all players
            foreach (IControllable item in m_spatialPartition.FindWithinCoarseProximity<IControllable>(base.GameObject.WorldPosition, m_maxIndicateRange))
            {
                // do not add to self, uses reference equality
                if(item.GameObject != base.GameObject)
                {
                    // get the distance squared to the object
                    var distanceSq = Vector3.DistanceSq(base.GameObject.WorldPosition, item.WorldPosition);

                    // loop over all indicators
                    foreach (var indicator in m_indicators.Values)
                    {
                        // do not reciever the indicator if it is a player movement
                        if (indicator.m_indicatorType == DBGame.HudIndicatorTypes.PlayerMovement)
                            continue;

                        // only hear the sounds that are within our volume 
                        if (distanceSq < indicator.RangeSqr)
                        {
                            // get the reciever
                            var newReciever = item.GameObject.GetComponent<IndicatorEventReceiver>();

                            // transmit to the new reciever, tell it that it recieved a new event
                            newReciever.RecieveIndicatorEvent(indicator);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// This function DeRegisters indicators for the given time that are passt
        /// </summary>
        public void MaintainList()
        {
            // Make a list to remove indicators from since we can't change the contents of the list
            List<DBGame.HudIndicatorTypes> deletedIndicators = new List<DBGame.HudIndicatorTypes>(m_indicators.Count);

            // get the predicted server time, the same base used to stamp indicator start times
            Time localTime = m_connectionTracker.PredictedServerSendTime;

            // reset the maximum indicator range
            m_maxIndicateRange = 0;

            // mark active indicators
            foreach (var item in m_indicators)
            {
                // if they are not active, erase them
                if (!item.Value.IsStillActive(localTime))
                {
                    // add them to the list of items to erase
                    deletedIndicators.Add(item.Key);
                }
                else
                {
                    // update the max indicate range based on the new item
                    m_maxIndicateRange = GameMath.Max(m_maxIndicateRange, item.Value.m_range);
                }
            }

            // erase old ones now that we arn't pasting items changing the list.
            foreach (var item in deletedIndicators)
            {
                // destroy the item in the dictionary
                m_indicators.Remove(item);
            }
        }


        /// <summary>
        /// When the component is Created 
        /// </summary>
        protected override void OnCreate()
        {
            // always call on create so customers can add onto it    
            base.OnCreate();

            // get the target of the object
            m_target = base.GameObject.GetComponent(typeof(ITarget)) as ITarget;

            // get the settable visiblity of the object
            m_visibility = base.GameObject.GetComponent(typeof(ISettableVisiblity)) as ISettableVisiblity;

            // find the database so we can use the values to load up with indicator information
            m_database = World.GetDatabaseGame();

            // gain access to the global indicator manager, needed to preload assets
            m_IndicatorManager = World.GetGlobalComponent<HUDIndicatorManager>();

            // register this input source with the HUD Indicator 
            m_IndicatorManager.Register(this);

            // get the time connection tracker from
            m_connectionTracker = World.GetGlobalComponent<global::Game.Components.Online.NetworkConnectionTracker>();

            // create the new indicator list for all sources
            m_indicators = new Dictionary<DBGame.HudIndicatorTypes, IndicatorEvent>();

            // find the source network id
            m_netDetails = base.GameObject.GetComponent(typeof(INetworkAuthorityDefiner)) as INetworkAuthorityDefiner;

            // find the spatial partition
            m_spatialPartition = World.FindSpatialPartitioner();

            // reset the maximum indicate range
            m_maxIndicateRange = 0.0f;
        }
        /// <summary>
        /// Deregister from the Indicator manager when the HUD no longer exists
        /// </summary>
        protected override void OnDestroy()
        {
            // The null check covers a destroy that comes before OnCreate has set the manager.
            m_IndicatorManager?.DeRegister(this);

            // destroy the base
            base.OnDestroy();
        }
    }
}
