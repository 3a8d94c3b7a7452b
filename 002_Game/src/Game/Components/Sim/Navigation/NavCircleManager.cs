/*
 * Holds a graph of circular navigation nodes and a grid of node indices used to find the node
 * nearest a point. Each node has a position, a radius, links with distances and traversal
 * directions, and numbered weight slots. Index-based lookups go through SpatialStructureHelper
 * using SearchPatern, which is built only in OnCreate, so OnCreate must run before those lookups.
 * Weights flood outward from a start node: ReceiveNewWeight keeps the better value, and
 * PropagateWeight recurses through outgoing links whose value changed. Two methods instead query
 * NavCircle components through the world's spatial partitioner.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Collections;
using System;
using System.ComponentModel;
using Ixtarex.Aspects;
using TORBELIX;
using Ixtarex.Logs;
using Ixtarex.Casper;
using Ixtarex.Util;
using Ixtarex.Recast.NavigationMesh;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Sim.Navigation
{
	[FastAccess, PlatformType( "eComponent/NavCircleManager", "Building Navigation Nodes", 0 )]
	public class NavCircleManager : Component
	{
		/// <summary>
		/// Links, Distance and TravelDirection are parallel lists: slot i of each describes the
		/// same link, and PropagateWeight reads all three with one index.
		/// </summary>
		public class SerializeableNode
		{
			public Vector3 Position { get; set; }
			public float Radius { get; set; }
			public List<int> Links { get; set; }
			public List<float> Distance { get; set; }
			/// <summary>
			/// PropagateWeight pushes weight only along Both and From links, while
			/// NavigationWalker.Navigate steers only along Both and To links.
			/// </summary>
			public enum LinkTraversalDirection { Both, To, From }
			public List<LinkTraversalDirection> TravelDirection { get; set; }

            protected List<float> Weights { get; set; }
            /// <summary>
            /// Creates the list on first use. It returns defaultValue when the slot lies past the
            /// end or still holds the NaN padding written by SetWeight.
            /// </summary>
            public float GetWeight(int index, float defaultValue = 0.0f)
            {
                if (Weights == null)
                {
                    Weights = new List<float>();
                }
                if(Weights.Count > index && !float.IsNaN(Weights[index]))
                {
                    return Weights[index];
                }
                return defaultValue;
            }

            public void SetWeight(int index, float value)
            {
                if (Weights == null)
                {
                    Weights = new List<float>();
                }
                // Pads with NaN up to index, so setting ID 5 on an empty list creates six
                // entries, with IDs 0 to 4 reading as unset (defaultValue).
                while (Weights.Count <= index)
                {
                    Weights.Add(float.NaN);
                }
                Weights[index] = value;
            }
        }

        [Browsable(false)]
		public List<SerializeableNode> NavNodeList { get; set; }

		[Browsable(false)]
		public List<List<List<int> > > SpatialStructure { get; set; }

		[Browsable(false)]
		public Vector3 NavStructureOrigin { get; set; }

		public bool DrawDebug { get; set; } = false;

		public float DebugDrawRange { get; set; } = 20.0f;

		public int NavIDIncrementer = 0;
		/// <summary>
		/// Hands out a block of consecutive IDs and returns the first one. With the counter at 3,
		/// reserving 2 returns 3 and leaves the counter at 5, so IDs 3 and 4 belong to the caller.
		/// </summary>
		public int ReservGlobalWeightID(int numberToReserve = 1)
		{
			int current = NavIDIncrementer;
			NavIDIncrementer += numberToReserve;
			return current;
		}

		public List< Tuple<int, int, float> > SearchPatern { get; private set; }

		public float MaxCircleRange { get; private set; } = 15.0f;

		public float MinCircleRange { get; set; } = 2.0f;

		//for now only support square grids
		[RangeAttribute(5, 50)]
		public float NavNodeSpatialStructureCellSize { get; set; } = 10.0f;

		public static NavCircleManager GetManager( World world )
		{
			return world.GetGlobalComponent<NavCircleManager>();
		}

		//assumes square grid
		public bool CheckIfCordExists<T>( int x, int y, List< List<T> > target )
		{
			if (x < 0)
			{
				return false;
			}

			if (x >= target.Count)
			{
				return false;
			}

			if(y < 0)
			{
				return false;
			}

			// Only target[0] is checked for the y bound, so rows are assumed to be equal length.
			// An empty target already returns false at the x check, so target[0] is never read.
			if (target[0] == null || y >= target[0].Count)
			{
				return false;
			}
			return true;
		}

		//returns x and y integer index position for the given point. 
		public Tuple<int, int> GetIndexForCord( Vector3 startPoint, float step, int maxX, int maxY, Vector3 worldPos )
		{
			float gridsize = step;

			// Y is flattened so only the XZ offset decides the cell. The clamp maps outside points
			// to the edge cell: with step 10, an X offset of -30 gives -3, which becomes 0.
			startPoint.Y = 0.0f;
			worldPos.Y = 0.0f;

			Vector3 offest = worldPos - startPoint;
			int x = 0;
			int y = 0;

			x = GameMath.RoundInt( offest.X / gridsize );
			y = GameMath.RoundInt( offest.Z / gridsize );

			x = GameMath.Clamp( x, 0, ( maxX - 1 ) );
			y = GameMath.Clamp( y, 0, ( maxY - 1 ) );

			return new Tuple<int, int>( x, y );
		}

		public bool GetClosestNavCircle( Vector3 point, out int index, float searchRange = 50.0f )
		{
			// The score is distance to the centre minus the radius, so it is negative inside a
			// circle and large circles win at range. A point 10 from a radius-8 node scores 2,
			// which beats a point 4 from a radius-1 node, which scores 3.
			return SpatialStructureHelper.GetClosestItem( SpatialStructure, SearchPatern, NavStructureOrigin, NavNodeSpatialStructureCellSize, point, 
				(int i, Vector3 t)=>( ( Vector3.Distance( NavNodeList[ i ].Position, t ) - NavNodeList[ i ].Radius ) ), searchRange, out index, out float result );
		}

		protected ICollisionHandler collisionProvider;

		protected SpatialPartitionBaseComponent spatialPartitioner;

		protected override void OnCreate()
		{
			spatialPartitioner = World.FindSpatialPartitioner();

			collisionProvider = (ICollisionHandler)World.GetPhysics();

            // The pattern depends on MaxCircleRange and the cell size at creation time. Changing
            // the cell size later does not rebuild it.
            SearchPatern = SpatialStructureHelper.InsideOutSearchPattern(MaxCircleRange, NavNodeSpatialStructureCellSize);
		}

		public Vector3 GetClosestPointOnNode( Vector3 targetPoint, int index, bool snapToGround = true )
		{
			Vector3 circleCenter = NavNodeList[ index ].Position;
			float radius = NavNodeList[ index ].Radius;

			//target is centre, can go forever so just put it somewhere in range
			Vector3 toTarget = targetPoint - circleCenter;

			Vector3 closestPoint = circleCenter;

			// For any target not at the centre, this returns the rim point facing the target, even
			// when the target lies inside the circle. With the centre at the origin and radius 5,
			// target (1,0,0) gives (5,0,0).
			if(toTarget.IsZero == false)
			{
				closestPoint = circleCenter + ( toTarget.GetNormalized() * radius );
			}

			if (snapToGround == true)
			{
				collisionProvider.SnapCoordToGround( closestPoint, out closestPoint );
			}

			return closestPoint;
		}

		public bool GetClosestPointOnNavMap( Vector3 point, out Vector3 pointOnNavMap, float searchRange = 50.0f )
		{
			int closestIndex;

			// Preset so that a failed search still hands back the original point.
			pointOnNavMap = point;

			if (GetClosestNavCircle( point, out closestIndex, searchRange ))
			{
				pointOnNavMap = GetClosestPointOnNode( point, closestIndex );

				return true;
			}

			return false;
		}

		public bool IsInNode( int nodeIndex, Vector3 point, float padding = 0.0f )
		{
			// Comparing squared distances avoids a square root. Padding widens the radius, and a
			// point exactly on the padded rim counts as inside.
			if( Vector3.DistanceSq( NavNodeList[nodeIndex].Position, point ) > ( ( NavNodeList[ nodeIndex ].Radius + padding ) * ( NavNodeList[ nodeIndex ].Radius + padding ) ) )
			{
				return false;
			}

			return true;
		}

		public void PropagateNodeWeight( Vector3 startPoint, int weightType, float weight )
		{
			int index;
            float result;

			//search for the node then propagate from there
			if ( SpatialStructureHelper.GetClosestItem( SpatialStructure, SearchPatern, NavStructureOrigin, NavNodeSpatialStructureCellSize, startPoint,
				(int i, Vector3 t) => (Vector3.Distance( NavNodeList[ i ].Position, t ) - NavNodeList[ i ].Radius), 50.0f, out index, out result ) )
			{
				// The seed goes through ReceiveNewWeight, so it only sticks if it beats the stored
				// value. Propagation runs either way. The search range is fixed at 50 here.
				ReceiveNewWeight( index, weightType, weight, true );
				PropagateWeight( index, weightType, weight, true );
			}
		}

		public bool ReceiveNewWeight(int nodeIndex, int weightID, float weight, bool increase = true )
		{
			bool wasWeightIncreased = false;
            // The default for an unset slot is float.MaxValue when increase is true, so any first
            // weight is accepted and smaller values then replace larger ones. Stored 7 with
            // incoming 5 becomes 5; incoming 9 leaves 7. When increase is false the rule flips to
            // keeping the larger value.
            float nodeCostbefore = NavNodeList[nodeIndex].GetWeight(weightID, increase ? float.MaxValue : float.MinValue);

            // && binds tighter than ||, so this reads as (increase && lower) || (!increase &&
            // higher).
            if ( increase && (weight < nodeCostbefore) || (!increase && weight > nodeCostbefore))
			{
				NavNodeList[ nodeIndex ].SetWeight( weightID, weight );
				wasWeightIncreased = true;
			}

			return wasWeightIncreased;
		}

		public void PropagateWeight( int nodeIndex, int weightType, float weight, bool increase = true)
		{
			// The first pass offers every neighbour its new weight, and the second recurses only
			// into neighbours that changed. The recursion passes each neighbour's stored weight,
			// which deeper calls may already have improved. For example, weight 0 over a link of 3
			// offers 3 to a neighbour holding 5, which takes it and spreads further.
			List<bool> didWeightIncrease = new List<bool>( NavNodeList[ nodeIndex ].Links.Count );

			for( int i = 0; i < NavNodeList[ nodeIndex ].Links.Count; i++ )
			{
				SerializeableNode.LinkTraversalDirection checkDirection = NavNodeList[ nodeIndex ].TravelDirection[ i ];

				if(checkDirection == SerializeableNode.LinkTraversalDirection.Both || checkDirection == SerializeableNode.LinkTraversalDirection.From)
				{
					// Link distance is added when increase is true and subtracted otherwise.
					float newWeight = weight + (increase ? NavNodeList[ nodeIndex ].Distance[ i ] : -NavNodeList[ nodeIndex ].Distance[ i ]);
					didWeightIncrease.Add( ReceiveNewWeight( NavNodeList[ nodeIndex ].Links[ i ], weightType, newWeight, increase ) );
				}
				else
				{
					didWeightIncrease.Add( false );
				}
			}

			for ( int i = 0; i < NavNodeList[ nodeIndex ].Links.Count; i++ )
			{
				SerializeableNode.LinkTraversalDirection checkDirection = NavNodeList[ nodeIndex ].TravelDirection[ i ];

				if (checkDirection == SerializeableNode.LinkTraversalDirection.Both || checkDirection == SerializeableNode.LinkTraversalDirection.From)
				{
					if (didWeightIncrease[i] == true)
					{
						PropagateWeight(
							NavNodeList[ nodeIndex ].Links[ i ], 
							weightType, 
							NavNodeList[ NavNodeList[ nodeIndex ].Links[ i ] ].GetWeight( weightType, (increase ? float.MaxValue : float.MinValue) ), 
							increase );
					}
				}
			}
		}

		public Vector3 GetIntermediateSteeringPoint( int currentNodeIndex, int linkIndex )
		{
			SerializeableNode currentNode = NavNodeList[ currentNodeIndex ];
			SerializeableNode targetNode = NavNodeList[ currentNode.Links[ linkIndex ] ];

			//if link length < current circle radius - go straight there
			if (currentNode.Distance[ linkIndex ] < currentNode.Radius)
			{
				// The link is shorter than the current radius, so the target centre lies inside
				// this circle.
				return targetNode.Position;
			}

			//generate a point exit on current circle
			float lengthOfIntermediateLink = currentNode.Distance[ linkIndex ] - targetNode.Radius;
			// Aims halfway between the current rim and the target rim. With current radius 4, link
			// 10 and target radius 3, the gap ends at 7, so the point lies (7+4)/2 = 5.5 along the
			// link.
			float targetDistance = ( lengthOfIntermediateLink + currentNode.Radius ) * 0.5f;
			Vector3 toTarget = targetNode.Position - currentNode.Position;
			toTarget.Normalize();
			return currentNode.Position + (toTarget * targetDistance);
		}

		public NavCircle GetACurrentCircle( Vector3 worldPos )
		{
			// Returns the first containing circle in the order the partitioner yields them, or
			// null if none contains the point.
			var nearbyCircles = spatialPartitioner.FindWithinCoarseProximity<NavCircle>( worldPos, MaxCircleRange );

			foreach( NavCircle circle in nearbyCircles)
			{
				if(circle.IsInNode(worldPos))
				{
					return circle;
				}
			}

			return null;
		}

		public NavCircle GetClosestNavCircle( Vector3 worldPos, float range = 50.0f)
		{
			var nearbyCircles = spatialPartitioner.FindWithinCoarseProximity<NavCircle>( worldPos, range );

			NavCircle closestCircle = null;

			foreach( NavCircle circle in nearbyCircles)
			{
				float distance = Vector3.Distance(circle.WorldPosition, worldPos) - circle.Radius;

				// range shrinks to the best score so far, so only strictly closer circles replace
				// it. A negative score means the point is inside that circle, which ends the
				// search at once. The result is null when nothing scores under the starting range.
				if(distance < range)
				{
					range = distance;
					closestCircle = circle;

					if(distance < 0.0f)
					{
						return circle;
					}
				}
			}

			return closestCircle;
		}
	}
}
