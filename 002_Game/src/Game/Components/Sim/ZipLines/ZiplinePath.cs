using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.VSSFramework;

namespace Game.Components.Sim.ZipLines
{

	[Component("ZipLines/ZiplinePath", false)]
    public class ZiplinePath : Component
	{
        public enum  EndType
        {
			DEFAULT = 0,   // Character will immediately hop off
			LINK,          // Character will seemlessly continue down next line
			EXIT,          // Character will keep moving down path until player presses 'D' to exit
			ENTRANCE,      // Character will snap to closest point on path when it comes within range of line
			ENTRANCE_EXIT  // Character will snap / get off at any point along path
		}

		private float _extraMovementOnPathEnd = 2.0f;
        public float extraMovementOnPathEnd
        {
			get
            {
                {
                    return _extraMovementOnPathEnd;
                }
            }
            set
            {
                {
                    _extraMovementOnPathEnd = value;

                    // The update event is raised only once at least one chunk exists, so listeners
                    // never rebuild an empty path.
                    if (modelChunks != null && modelChunks.Count > 0 && modelChunks[0] != null)
                        OnPathUpdated?.Invoke();
                }
            }
        }

		public float _endVelocityForwards = 0.0f;
        public float _endVelocityBackwards = 0.0f;
        /// <summary>
        /// Smaller numbers mean a larger entrance trigger.
        /// </summary>
        public int triggerEntranceSize {get; set;} = 2; // 0 - 2; 0 = large; 1 = medium; 2 = small
        [System.ComponentModel.Browsable(false)]
        public List<ZiplineModelChunk> modelChunks { get; set; } = new List<ZiplineModelChunk>();

		public float EndVelocityForwards
        {
			get
            {
				return _endVelocityForwards;
            }
			set
            {
				if (value != _endVelocityForwards)
                {
					_endVelocityForwards = value;
                    // Unlike the backwards setter, this raises the event even when there are no
                    // chunks.
                    OnPathUpdated?.Invoke();
                }
            }
        }

		public float EndVelocityBackwards
        {
			get
            {
				return _endVelocityBackwards;
            }
            set
            {
				if (value != _endVelocityBackwards)
                {
                    _endVelocityBackwards = value;

                    if (modelChunks != null && modelChunks.Count > 0 && modelChunks[0] != null)
                        OnPathUpdated?.Invoke();
                }
            }
        }

		public float PathForwardTraverseTime { get; set; } = 0.0f;
		public float PathBackwardTraverseTime { get; set; } = 0.0f;

		public override void OnActivate()
        {
			base.OnActivate();
			if (modelChunks == null)
            {
				modelChunks = new List<ZiplineModelChunk>();
            }
        }

		/// <summary>
		/// Returns the end point of a zipline based on the direction.
		/// </summary>
		public Vector3 GetEndPoint(bool direction)
		{
			// Forward uses the last point of the last chunk, and backward uses the last point of
			// the first chunk's backwards list. This needs at least one chunk with a non-empty
			// list.
			var index = direction ? modelChunks.Count - 1 : 0;
			var pointPath = direction ? modelChunks[index].pointPath : modelChunks[index].pointPathBackwards;
			var lastIndex = pointPath.Count - 1;
			return pointPath[lastIndex];
		}

		/// <summary>
		/// Returns the outgoing direction of a zipline based on the direction.
		/// </summary>
		public Vector3 GetEndDirection(bool direction)
		{
			// At least two points are needed in the end list. Coincident last points give a
			// zero-length direction.
			var pointPath = direction ? modelChunks[modelChunks.Count - 1].pointPath : modelChunks[0].pointPathBackwards;
			var lastIndex = pointPath.Count - 1;
			var lastPoint = pointPath[lastIndex];
			var pointBeforeLast = pointPath[lastIndex - 1];
			return (lastPoint - pointBeforeLast).GetNormalized();
		}

		/// <summary>
		/// Returns the outgoing velocity of a zipline based on the direction.
		/// </summary>
		public Vector3 GetEndVelocity(bool direction)
        {
			var endDirection = GetEndDirection(direction);

			var endVelocity = direction ? EndVelocityForwards : EndVelocityBackwards;
            return endVelocity * endDirection;
        }

		/// <summary>
		/// Returns the start point of a zipline based on the direction.
		/// </summary>
		public Vector3 GetStartPoint(bool direction)
        {
			var index = direction ? 0 : modelChunks.Count - 1;
			var pointPath = direction ? modelChunks[index].pointPath : modelChunks[index].pointPathBackwards;
			return pointPath[0];
		}

		/// <summary>
		/// Checks if a time offset will be bigger than the traverse time of the ziplinePath based on the direction.
		/// </summary>
		public bool ContainsPointAtTime(float timeOnPath, float timeOffset, bool direction)
        {
			var checkTime = timeOnPath + timeOffset;
			var fullTime = direction ? PathForwardTraverseTime : PathBackwardTraverseTime;
			
			// Strict comparison, so a point exactly at the full time counts as off the path.
			return checkTime < fullTime;
        }
        
		/// <summary>
		/// Returns how much time exceeds the length of the path
		/// </summary>
		public float ClipPathTime(float timeOnPath, float timeOffset, bool direction)
        {
			var fullTime = direction ? PathForwardTraverseTime : PathBackwardTraverseTime;
			// A positive result is time beyond the path end, and zero or less means the point is
			// still on the path. For example, full time 10, timeOnPath 8, offset 3 gives 1.
			return timeOnPath - fullTime + timeOffset;
        }
        
		/// <summary>
		/// Sets position and velocity of the path based on the direction at a certain point in time.
		/// </summary>
		public void GetPositionOnPath(float timeOnPath, float pointStartTime, bool direction, out Vector3 position, out Vector3 velocity)
		{
			// loop through every chunk moving until chunk time is greater than path time offset
			float time = timeOnPath + pointStartTime; // how far into the path you are

			var index = direction ? 0 : modelChunks.Count - 1;
			var stepAmount = direction ? 1 : -1;
			var endIndex = direction ? modelChunks.Count : -1;
			
			for (var i = index; i != endIndex; i += stepAmount)
			{
				float chunkTime;
				if (direction)
				{
					chunkTime = modelChunks[i].chunkTime;	
				} else
				{
					chunkTime = modelChunks[i].chunkTimeBackwards;
				}
				
				// Strict comparison, so a time exactly on a chunk boundary falls through into the
				// next chunk. If no chunk is left, the method returns the path end point.
				if (chunkTime > time)
                {
					var outVelocity = direction ? EndVelocityForwards : EndVelocityBackwards;
					List<Vector3> path;
					if (direction)
                    {
						path = modelChunks[i].pointPath;
						// The exit speed of a chunk is the entry speed of the next chunk in travel
						// order. Only the last chunk takes the path's end velocity.
						if(i < modelChunks.Count -1)
                        {
							outVelocity = modelChunks[i + 1].velocity;
						}
					}
					else
                    {
						path = modelChunks[i].pointPathBackwards;
                        if (i > 0)
                        {
                            outVelocity = modelChunks[i - 1].velocityBackwards;
                        }
                    }

					// local percent (between 0 and 1, how far past one node you are
					var localTime = time / chunkTime;

					var localTimeOffset = 1.0f;

					// local distance (how far you are into the local time)
					var nodeVelocity = direction ? modelChunks[i].velocity : modelChunks[i].velocityBackwards;
                    // Distance covered at constant acceleration, d = v0*t + 0.5*a*t^2, where a =
                    // (outVelocity - nodeVelocity) / chunkTime. For example, v0 = 2, out = 4,
                    // chunkTime = 2, t = 1 gives 2 + 0.5*1*1 = 2.5.
                    float localDistance = (nodeVelocity * time) + (0.5f * ((outVelocity - nodeVelocity) / chunkTime) * (time * time));

					// If no segment is long enough, the last segment is used with localTimeOffset
					// 1, so the position clamps to the chunk end.
					var pathIndex = path.Count - 2;

					// In the first half of the chunk the distance is walked from the start of the
					// point list, and in the second half it is walked back from the chunk end
					// using the remaining length. This needs chunkLength to match the summed
					// segment lengths of the list.
					if (localTime < 0.5f)
					{
						for (int j = 0; j < path.Count - 1; j++)
						{
							var distance = Vector3.Distance(path[j], path[j + 1]);
							if (localDistance < distance)
							{
								
								pathIndex = j;
								localTimeOffset = (localDistance / distance);
								break;
							}

							localDistance -= distance;
						}
					}
					else
					{
						// reverse path, start at the end moving closer and closer
						localDistance = direction ? modelChunks[i].chunkLength - localDistance : modelChunks[i].chunkLengthBackwards - localDistance;
						for (var j = path.Count - 2; j >= 0; j--)
						{
							var distance = Vector3.Distance(path[j], path[j + 1]);
							if (localDistance < distance)
							{

								pathIndex = j;
								localTimeOffset = 1.0f - (localDistance / distance);
								break;
							}

							localDistance -= distance;
						}
					}
					
					position = Vector3.Lerp(path[pathIndex], path[pathIndex + 1], localTimeOffset);
					var outVelocityDirection = path[pathIndex + 1] - path[pathIndex];
					// Speed is interpolated linearly over the chunk's time fraction, while the
					// direction comes from the current segment.
					outVelocityDirection.SetLength(nodeVelocity + ((outVelocity - nodeVelocity) * localTime));
					velocity = outVelocityDirection;
                    return;
                }
				// Turns the time into an offset local to the next chunk.
				time -= chunkTime;
			}

			position = GetEndPoint(direction);
			velocity = GetEndVelocity(direction);
		}

		/// <summary>
		/// Gets the time of a Zipline by adding the chunkTimes
		/// </summary>
		public void GetTime()
        {
			// Both totals are reset first so that repeated calls do not accumulate. These totals
			// drive ContainsPointAtTime and ClipPathTime.
			PathForwardTraverseTime = 0.0f;
			PathBackwardTraverseTime = 0.0f;
			//computes the total time for both sides for the entire Zipline
            for (int i = 0; i < modelChunks.Count ; i++)
            {
				PathForwardTraverseTime += modelChunks[i].chunkTime;
				PathBackwardTraverseTime += modelChunks[i].chunkTimeBackwards;
            }
        }

		public void GetPointBetween2Points(ZipLinePoint point1, ZipLinePoint point2, float time, bool direction, out Vector3 position, out Vector3 velocity)
        {
			var timeToPoint2 = direction ? point1.ForwardTimeToNextNode : point2.BackwardTimeToNextNode;
			var node1Velocity = direction ? point1.ForwardSpeed : point2.BackwardSpeed;
			var node2Velocity = direction ? point2.ForwardSpeed : point1.BackwardSpeed;
			
			var distance = direction ? point1.InverseForwardDistance : point2.InverseBackwardsDistance;
			
			//first part: (velocity*time + 1/2(accel * time^2))
			float normalizedDistance = ((node1Velocity * time) + (0.5f * ((node2Velocity - node1Velocity) / timeToPoint2) * (time * time))) * distance;
			normalizedDistance = GameMath.Clamp01(normalizedDistance);
			
			var speed = node1Velocity + (time * ((node2Velocity - node1Velocity) / timeToPoint2));
			
			var pathPoints = direction ? point1.pathPoints : point2.pathPoints;

			position = new Vector3();
			velocity = new Vector3();
		}

        public System.Action OnPathUpdated;
    }
}
