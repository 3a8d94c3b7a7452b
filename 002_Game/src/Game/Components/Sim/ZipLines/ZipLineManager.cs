/*
 * Numbers every zipline start point in the level and turns an elapsed ride time into a world
 * position and velocity. On start it gathers all start point components, gives them sequential
 * short IDs and then lets each one register itself; lookups by ID go through
 * DictionaryStartChunks. The GetPositionOnZipline overloads narrow from predicted server time, to
 * a sample time, to seconds on the zipline, then resolve the start point and sample its parent
 * path.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using TORBELIX.sim;
using Ixtarex.Util;
using Ixtarex.Templates;
using Game.Components.Online;

namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZipLineManager", false)]
    public sealed class ZipLineManager : SpatialObject
    {
        private NetworkConnectionTracker m_networkConnectionTracker;

        /// <summary>
        /// Adds the manager to the world's level components and returns it.
        /// </summary>
        public static ZipLineManager SetupZiplineManager(World world)
        {
            return world.LevelComponents.AddComponent<ZipLineManager>();
        }

        public override void OnStart()
        {
            UpdateStartPointList();
        }

        [Verb]
        public void UpdateStartPointList()
        {
            // IDs follow the order in which the root's components are enumerated.
            List<ZiplineStartPoint> startPoints = new List<ZiplineStartPoint>(World.Root.AllComponents.Where(x => x is ZiplineStartPoint).Select(x => x as ZiplineStartPoint));

            // Keeps every ID below short.MaxValue, which IsActiveZiplineID rejects, and keeps the
            // short loop counter from wrapping.
            Log.Assert(startPoints.Count < short.MaxValue, "Too many ziplines placed in the scene");

            DictionaryStartChunks.Clear();
            for (short i = 0; i < startPoints.Count; i++)
            {
                startPoints[i].StartPointID = i;
                // The ID is also written as an overridden local property value, not only set on
                // the field.
                PropertyReference property = new PropertyReference(startPoints[i], "StartPointID");
                property.SetLocalValue(startPoints[i].StartPointID);
                startPoints[i].SetPropertyOverriden("StartPointID", true);
            }

            // Registration runs in a second pass, so every point already holds its final ID when
            // any of them registers.
            for (short i = 0; i < startPoints.Count; i++)
            {
                startPoints[i].RegisterStartPoint();
            }
        }

        public bool GetPositionOnZipline(Time timeOfStart, short ziplineID, out Vector3 worldPosition, out Vector3 worldVelocity)
        {
            // The connection tracker's predicted server time is the sample time.
            Time time = ConnectionTracker.PredictedServerTime;
            return GetPositionOnZipline(time, timeOfStart, ziplineID, out worldPosition, out worldVelocity);
        }

        public bool GetPositionOnZipline(Time sampleTime, Time timeOfStart, short ziplineID, out Vector3 worldPosition, out Vector3 worldVelocity)
        {
            // Example: sampling at 12.5 s for a ride started at 10 s gives 2.5 s on the zipline.
            float path_time = (sampleTime - timeOfStart).Seconds;
            return GetPositionOnZipline(path_time, ziplineID, out worldPosition, out worldVelocity);
        }

        public bool GetPositionOnZipline(float timeOnZipline, short ziplineID, out Vector3 worldPosition, out Vector3 worldVelocity)
        {
            ZiplineStartPoint startChunk = GetStartChunk(ziplineID);
            
            // An unknown ID returns false with both outputs set to zero.
            if (startChunk == null)
            {
                worldPosition = Vector3.Zero;
                worldVelocity = Vector3.Zero;
                return false;
            }

            return GetPositionAndVelocityOnLinkedPath(timeOnZipline, startChunk, out worldPosition, out worldVelocity);
        }

        public Dictionary<short, ZiplineStartPoint> DictionaryStartChunks { get; set; } = new Dictionary<short, ZiplineStartPoint>();

        public bool IsActiveZiplineID(short startPointID)
        {
            // short.MaxValue is never treated as active, even if it is present in the dictionary.
            if(startPointID == short.MaxValue || !DictionaryStartChunks.ContainsKey(startPointID))
            {
                return false;
            }

            return true;
        }

        public ZiplineStartPoint GetStartChunk(short startChunkID)
        {
            if(DictionaryStartChunks == null)
            {
                return null;
            }

            if(!DictionaryStartChunks.ContainsKey(startChunkID))
            {
                Log.Warning("Zipline with id " + startChunkID + " not in dictionary");
                return null;
            }
			
            return DictionaryStartChunks[startChunkID];
        }

        /// <summary>
        /// Looked up from the World on first use and cached after that.
        /// </summary>
        public NetworkConnectionTracker ConnectionTracker
        {
            get
            {
                if(m_networkConnectionTracker == null)
                {
                    m_networkConnectionTracker = NetworkConnectionTracker.GetNetworkConnectionTracker(World);
                }

                return m_networkConnectionTracker;
            }
        }

        /// <summary>
        /// Returns true when the time runs past the end of the path, giving the end point and end
        /// velocity. Returns false while the rider is still on the path, giving the sampled
        /// position.
        /// </summary>
        public bool GetPositionAndVelocityOnLinkedPath(float time, ZiplineStartPoint startChunk, out Vector3 position, out Vector3 velocity)
        {
            ZiplinePath path = startChunk.ParentPath;
            float startTimeOffset = startChunk.StartTimeOffset;
            bool direction = startChunk.TravelDirection;

            // Make sure we move some distance if we have 0 time
            if(time <= 0)
            {
                // Zero or negative time becomes the smallest positive float, so the loop body runs
                // and the rider is sampled just past the start.
                time = float.Epsilon;
            }

            // If time > 0 the problem is ziplines are of zero length :P it happens ! >.< ><
            // We need to write this code so that ziplines of zero length are still possible
            while (time > 0)
            {
                // ClipPathTime gives the time left over beyond the path end; zero or less means
                // the sample lies on the path.
                float remainingTime = path.ClipPathTime(time, startTimeOffset, direction);

                // We did not use all the time. So we are on the path
                if (remainingTime <= 0)
                {
                    path.GetPositionOnPath(time, startTimeOffset, direction, out position, out velocity);
                    return false;
                }
                else
                {
                    // We used all the time. This means we are at an end of path link
                    time = remainingTime;
                    Vector3 endPos = path.GetEndPoint(direction);
                    position = endPos;
                    velocity = path.GetEndVelocity(direction);
                    return true;
                }
            }

            // If we consumed all the time, but it is 0, we return normally
            position = path.GetEndPoint(direction);
            velocity = path.GetEndVelocity(direction);
            return true;
        }

        protected override void OnCreate()
        {
            // Starts with no start points in the map.
            DictionaryStartChunks.Clear();
        }

        /// <summary>
        /// Tests a segment 5 units past the path end, spanning 50 either way on y, for any
        /// collision outside CaperBullet and CaperItems. Example: end (10,20,0) heading (1,0,0)
        /// gives test point (15,20,0) and a segment from y=-30 to y=70.
        /// </summary>
        private bool CheckCollisionAtEndOfPathInDirection(ZiplineStartPoint startChunk, bool direction)
        {
            // We want to check that the hanging zipline (except for drift) wont impact the mesh
            float POSITION_TEST_OFFSET = 5;
            Vector3 TEST_TOWARD_BOTTOM = new Vector3(0.0f, 50.0f, 0.0f);

            Vector3 exitPosition = startChunk.ParentPath.GetEndPoint(direction);
            Vector3 exitDirection = startChunk.ParentPath.GetEndDirection(direction);
            Vector3 testPoint = exitPosition + POSITION_TEST_OFFSET * exitDirection;

            Line3 lineToTest = new Line3(testPoint - TEST_TOWARD_BOTTOM, testPoint + TEST_TOWARD_BOTTOM);

            return World.CollideAnyWithLine(lineToTest, ~(CollisionMask.CaperBullet | CollisionMask.CaperItems));
        }
    }
}
