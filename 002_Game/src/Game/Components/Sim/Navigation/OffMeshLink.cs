/*
 * Turns an ordered list of game objects into nav-mesh off-mesh links, one link per consecutive
 * pair of points, with each endpoint snapped onto the nav mesh. It implements the nav mesh's
 * off-mesh link provider interface. OffmeshLinkPoint is an empty component.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Recast;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
namespace Game.Components.Sim.Navigation
{
    public class OffMeshLink : Component, NavMeshComponent.IOffMeshLinkProvider, IFastAccess
    {

        public bool IsBidirectional { get; set; }

        [Range(0.01f, 1f)]
        public float OverlapPercent { get; set; }

        [Range(0.5f, 10f)]
        public float SizeOfNodes { get; set; }

        public List<GameObject> m_pointsOnPath;
        public List<GameObject> PointsOnPath
        {
            get
            {
                // Created on first read, so callers of the property never see null. GetLinks reads
                // the field directly and can still find it null.
                if (m_pointsOnPath == null) m_pointsOnPath = new List<GameObject>();
                return m_pointsOnPath;
            }
            set
            {
                m_pointsOnPath = value;
            }
        }

        public IEnumerable<NavMeshComponent.OffMeshLink> GetLinks()
        {
            List<NavMeshComponent.OffMeshLink> links = new List<NavMeshComponent.OffMeshLink>();
            NavMeshComponent.OffMeshLink link;
            NavMeshComponent navMesh = World.GetGlobalComponent<NavMeshComponent>();
            // Fewer than two points cannot form a link, so this returns null rather than an empty
            // sequence, and callers must handle null.
            if (m_pointsOnPath == null || m_pointsOnPath.Count < 2)
            {
                return null;
            }
            // N points give N-1 chained links. For example, points A, B and C give the links A to
            // B and B to C.
            for (int i = 0; i < m_pointsOnPath.Count - 1; i++)
            {
                link.Start = navMesh.SnapToNavMesh(m_pointsOnPath[i].WorldPosition, -1);
                link.End = navMesh.SnapToNavMesh(m_pointsOnPath[i + 1].WorldPosition, -1);
                link.AreaId = 1;
                // The provider's link struct stores direction as an int, so the bool becomes 1 or
                // 0.
                link.Bidirectional = IsBidirectional ? 1 : 0;
                links.Add(link);
            }

            return links;
        }
    }

    public class OffmeshLinkPoint : Component, IFastAccess
    {

    }
}
