using Ixtarex.Engine;
using Ixtarex.Aspects;
using System.Collections.Generic;
using Ixtarex.Recast.NavigationMesh;
using Ixtarex.Logs;
using TORBELIX;

namespace Game.Components.Sim.Navigation
{
    [FastAccess]
    public class NavigationWalker : Component
    {
        public float heightOffset = 0.0f;
        public float DistanceFudgeFactor = 2.0f;
        public int nearestCircle = -1;
        public bool isInCircle = false;

        public float LostSearchRange { get; set; } = 50.0f;
        public float LostSearchTick { get; set; } = 0.25f;
        protected float timeSinceLastSearch = 0;

        public int offMeshLink = -1;
        public bool IsInOffMeshLink = false;

        public event System.Action<int, int> OnEnterNewNavCircle;

        protected NavCircleManager m_manager;
        public NavCircleManager Manager { get { return m_manager; } }

        protected Vector3 m_lastNavCommand;

        public bool EnableDrawDebugLines { get; set; }
		public Dictionary<int, float> NodeWeights { get; private set; }

		public override void OnConstantUpdate()
		{
            // Calls base.OnUpdate, not base.OnConstantUpdate.
            base.OnUpdate();
			if(isInCircle)
			{
				UpdatePosition(GameObject.WorldPosition);
			}
			else
			{
				RecoverFromGettingLost(World.ConstantDeltaTime.Seconds);
			}

			DrawDebugLines();
		}

		public void DrawDebugLines()
		{
			if (EnableDrawDebugLines == true)
			{
                foreach(KeyValuePair<int, float> kvp in NodeWeights)
                {
                    NavCircleManager.SerializeableNode node = m_manager.NavNodeList[kvp.Key];
                    // The weight modulo 100, taken as a grey level, so shades repeat every 100
                    // units.
                    DrawDebug.DrawCircle(node.Position, node.Radius, new Color((kvp.Value % 100) / 100.0f, (kvp.Value % 100) / 100.0f, (kvp.Value % 100) / 100.0f, 1.0f));
                }
            }
		}

        public void RecoverFromGettingLost( float deltaTime )
        {
			// The timer is reset but never gates the search, so the search below runs every tick.
			timeSinceLastSearch -= deltaTime;

			if( timeSinceLastSearch < 0 )
			{
				timeSinceLastSearch = LostSearchTick;
            }

			Vector3 checkPos = GameObject.WorldPosition;

			float searchRange = LostSearchRange;

			//if we already have a circle than maybe we are a bit out - first check if that range holds a better one - elsewise keep expanding range
			if (!(nearestCircle < 0))
			{
				searchRange = Vector3.Distance(checkPos, m_manager.NavNodeList[ nearestCircle ].Position) + 1.0f;
			}

			if( m_manager.GetClosestNavCircle( checkPos, out int closestCircle, searchRange ) )
			{
                nearestCircle = closestCircle;

				isInCircle = m_manager.IsInNode(nearestCircle, checkPos, DistanceFudgeFactor);

				if(isInCircle == true)
				{
					// -1 as the old node means entry from outside the graph.
					OnEnterNewNavCircle?.Invoke(-1, nearestCircle);
				}
			}
        }

        public void UpdatePosition( Vector3 newPos )
        {
			if( nearestCircle < 0)
			{
				isInCircle = false;
				return;
			}

			//return if we are still in the same circle
			if (m_manager.IsInNode(nearestCircle, newPos, DistanceFudgeFactor) == true)
			{
				return;
			}
                      
			//did we move to a neigbour circle
			for(int i = 0; i < m_manager.NavNodeList[ nearestCircle ].Links.Count; i++ )
			{
				if(m_manager.IsInNode( m_manager.NavNodeList[ nearestCircle ].Links[ i ], newPos, DistanceFudgeFactor) == true)
				{
					int oldNav = nearestCircle;
					nearestCircle = m_manager.NavNodeList[ nearestCircle ].Links[ i ];
					OnEnterNewNavCircle?.Invoke( oldNav, nearestCircle);
					return;
				}
			}

			//we missed a searcht bit so give up until next time for new circle
			nearestCircle = -1;
			isInCircle = false;

			return;
        }

        public Vector3 Navigate( int weightIndex, bool isGlobalWeight, Vector3? destination = null, float Weight = 1.0f, bool towards = true, bool forceMove = false)
        {
            m_lastNavCommand = destination ?? Vector3.Zero;

            //WARNING: Magic number we need to 'push' this down a bit into the circle so we don't walk19 over the top of another node
            Vector3 bottomOfCircle = GameObject.WorldPosition - (Vector3.Up * heightOffset);

            // Towards seeks low weights, so the direction bias is negated to make aligned links
            // cheaper.
            Weight = (towards ? -Weight : Weight);

            if (isInCircle == true && nearestCircle >= 0 && m_manager.NavNodeList[nearestCircle].Links != null&& m_manager.NavNodeList[ nearestCircle ].Links.Count > 0 )
            {
				if (destination.HasValue)
				{
					if (m_manager.IsInNode(nearestCircle, destination.Value, DistanceFudgeFactor))
					{
						return destination.Value;
					}
				}
			}
			else//just go to the current circle if we are in one
			{
				if (nearestCircle < 0)
				{
					return Vector3.Zero;
				}
				else
				{
					return m_manager.NavNodeList[nearestCircle].Position;
				}
			}

			float bestResult = towards ? float.MaxValue : float.MinValue;
            int index = int.MinValue;
			Vector3 normToDesiredGlobalDirection = Vector3.Zero;
			Vector3 currentNodePosition = m_manager.NavNodeList[nearestCircle].Position;

			//always boost in desired direction as much as dot can gain
			if ( destination.HasValue)
			{
				normToDesiredGlobalDirection = destination.Value - currentNodePosition;

				if (normToDesiredGlobalDirection.IsZero == false)
				{
					normToDesiredGlobalDirection.Normalize();
				}
			}

			//find the appropriate node
			for (int i = 0; i < m_manager.NavNodeList[nearestCircle].Links.Count; i++ )
			{
				NavCircleManager.SerializeableNode.LinkTraversalDirection checkDirection = m_manager.NavNodeList[ nearestCircle ].TravelDirection[ i ];

				if(checkDirection == NavCircleManager.SerializeableNode.LinkTraversalDirection.Both || checkDirection == NavCircleManager.SerializeableNode.LinkTraversalDirection.To)
				{
					NavCircleManager.SerializeableNode nextNode = m_manager.NavNodeList[ m_manager.NavNodeList[ nearestCircle ].Links[ i ] ];
                
					float result = towards ? float.MaxValue : float.MinValue;

					if(isGlobalWeight)
					{
						result = nextNode.GetWeight(weightIndex, result);
					}
					else
					{
						// A missing local entry leaves result at 0 from TryGetValue, not at the
						// sentinel above.
						GetLocalWeightForNode(m_manager.NavNodeList[nearestCircle].Links[i], out result);
					}

					//always boost in desirec direction as much as dot can gain
					if (!normToDesiredGlobalDirection.IsZero)
					{
						Vector3 toNextCircle = nextNode.Position - currentNodePosition;
						// Adds the cosine between the link and the destination direction times
						// Weight, from -Weight to +Weight.
						float boostDesire = toNextCircle.IsZero ? 0 : Vector3.Dot(normToDesiredGlobalDirection, toNextCircle.GetNormalized()) * Weight;
						result += boostDesire;
					}

					if ((towards ? bestResult > result : bestResult < result))
					{
						bestResult = result;
						index = i;
					}
				}
			}

			// Still set when no link is traversable To or Both.
			if(index == int.MinValue)
			{
				if( destination == null)
				{
					return Vector3.Zero;
				}
				else
				{
					//destinating does not have link to our current node - so go straight there anyway (open destinations 
					//shouldn't be included in sensible navigation unless in manuallyOverrideMode
					return destination.Value;
				}
			}

			//already at best link
			if (forceMove == false)
			{
				float currentWeight = 0;

				if (isGlobalWeight)
				{
					currentWeight = m_manager.NavNodeList[nearestCircle].GetWeight(weightIndex, 0.0f);
				}
				else
				{
					GetLocalWeightForNode(nearestCircle, out currentWeight);
				}

				// Stays at the centre when the current node already scores better than every
				// neighbour.
				if ((towards ? bestResult > currentWeight : bestResult < currentWeight))
				{
					return m_manager.NavNodeList[nearestCircle].Position;
				}
			}

			//all are equal - same entrance as exit so go to the middle
			if (bestResult == (towards ? float.MaxValue : float.MinValue))
			{
				return m_manager.NavNodeList[nearestCircle].Position;
			}

			int nextCircle = m_manager.NavNodeList[nearestCircle].Links[index];

			// The test uses the lowered position, so heightOffset decides when the walker counts
			// as entered.
			if (m_manager.IsInNode(nextCircle, bottomOfCircle, DistanceFudgeFactor))
			{
				int oldNav = nearestCircle;
                //update transition to next circle if we are in it
                nearestCircle = nextCircle;
				OnEnterNewNavCircle?.Invoke(oldNav, nearestCircle);
                return m_manager.NavNodeList[nearestCircle].Position;
			}

			return m_manager.GetIntermediateSteeringPoint( nearestCircle, index );
		}

		public bool GetLocalWeightForNode(int nodeID, out float weight)
		{
			return NodeWeights.TryGetValue(nodeID, out weight);
		}

		public void SetLocalWeight(int nodeID, float weight)
		{
			NodeWeights[nodeID] = weight;
		}

		public void AddWeight(int nodeID, float weight)
		{
			if( GetLocalWeightForNode(nodeID, out float now) )
			{
				SetLocalWeight(nodeID, now + weight);
			}
			else
			{
				SetLocalWeight(nodeID, weight);
			}
		}

        /// <summary>
        /// Counts visits per node; nothing here subscribes it to OnEnterNewNavCircle.
        /// </summary>
        protected void OnEnterCell(int oldNode, int newNode)
		{
			AddWeight(newNode, 1.0f);
		}

		protected override void OnCreate()
        {
            base.OnCreate();
            m_manager = NavCircleManager.GetManager(World);
            NodeWeights = new Dictionary<int, float>();
        }
    }
}
