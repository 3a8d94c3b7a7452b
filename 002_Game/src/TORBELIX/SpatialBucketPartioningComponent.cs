using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBELIX
{
    /// <summary>
    /// The spatial partitioner that FindSpatialPartitioner creates: one quad tree per kind (concrete
    /// type) of object put in it. A query for a type searches the trees of every kind that is that
    /// type, so a query for ITarget finds players and anything else that is a target.
    /// </summary>
    public class SpatialBucketPartioningComponent : SpatialPartitionBaseComponent
    {
        private readonly Dictionary<Type, QuadTree> buckets = new Dictionary<Type, QuadTree>();

        protected override List<QuadTree> GetSpatialBuckets(Type type)
        {
            return buckets.Where(x => type.IsAssignableFrom(x.Key)).Select(x => x.Value).ToList();
        }

        protected override List<QuadTree> GetSpatialBuckets(ISpatial obj)
        {
            Type type = obj.GetType();
            if (!buckets.TryGetValue(type, out QuadTree tree))
            {
                tree = new QuadTree(Resolution, PerQuadMinCacheSize, leafPool, branchPool);
                buckets.Add(type, tree);
                quadtreeCache.Add(tree);
            }
            return new List<QuadTree> { tree };
        }

        public override List<QuadTree> GetAllSpatialBuckets()
        {
            return quadtreeCache;
        }
    }
}
