/*
 * A circular navigation node that tests whether points lie inside it, links itself to nearby nodes
 * whose circles overlap its own, and prunes links to null or disposed nodes.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using TORBELIX;
using TORBELIX.sim;
using System.Collections.Generic;

namespace Game.Components.Sim.Navigation
{

    public sealed class NavCircle : SpatialObject, IFastAccess
    {
        public List<NavCircle> LinkedNodes { get; set; }

        [Range(0d, 20d)]
        public float Radius { get; set; }

        /// <summary>
        /// Added to Radius to set the search range in DoNodeLinking, so with Radius 5 the search
        /// covers 20 units.
        /// </summary>
        public float MaxSize = 15f;

        public bool IsInNode(Vector3 worldPos)
        {
            var distSqr = Vector3.DistanceSq(worldPos, WorldPosition);
            // Squared distances avoid a square root, and a point exactly on the edge still counts
            // as inside.
            if (distSqr > (Radius) * (Radius))
            {
                return false;
            }

            return true;
        }

        public void DoNodeLinking()
        {
            var spatialComponent = World.FindSpatialPartitioner();

            LinkedNodes = new List<NavCircle>();
            var myPos = GameObject.WorldPosition;
            foreach (NavCircle item in spatialComponent.FindWithinCoarseProximity<NavCircle>(GameObject.WorldPosition, Radius + MaxSize))
            {
                var dist = Vector3.Distance(myPos, item.GameObject.WorldPosition);
                // Circles overlap when the distance between centres is below the sum of radii;
                // radii 3 and 4 link at 6.9 but not at 7.
                if (dist < (item.Radius + Radius))
                {
                    LinkedNodes.Add(item);
                }
            }
        }

        public bool RemoveBadLinks()
        {

            // A missing list becomes empty and reports true.
            if (this.LinkedNodes == null)
            {
                this.LinkedNodes = new List<NavCircle>();
                return true;
            }

            bool removed = false;
            for (int i = 0; i < LinkedNodes.Count; ++i)
            {
                if (LinkedNodes[i] == null || LinkedNodes[i].GameObject.IsDisposed())
                {
                    LinkedNodes.RemoveAt(i);
                    // Steps back so the element shifted into index i is checked.
                    --i;
                    removed = true;
                }
            }
            return removed;
        }
    }
}
