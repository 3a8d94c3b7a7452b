/*
 * Keeps game objects in integer-grid quadtrees on the world X/Z plane so that nearby objects can
 * be gathered without scanning them all. A subclass decides which trees an object or a queried
 * type belongs to, and add, remove and move calls are forwarded to each of those trees and
 * announced through PartitionChanged. Each tree keeps objects in pooled leaves of up to four
 * entries, more only in a single-cell leaf. An insert splits a full leaf into a four-child branch,
 * and the tree's square bounds double whenever a position falls outside them. Edits that may leave
 * branches sparse mark a tree dirty, and OnPostUpdate later merges such branches back into leaves.
 * Queries return shared lists that the next query clears and refills.
 */
using Ixtarex;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;
using Engine = Ixtarex.Engine;

namespace TORBELIX
{
    public abstract class SpatialPartitionBaseComponent : Engine.Component
    {
        /// <summary>
        /// World units per grid cell on the component. IntegrityCheck uses it to turn tree bounds
        /// back into world positions, while each QuadTree keeps its own Resolution for mapping
        /// cells.
        /// </summary>
        public float Resolution { get; set; } = 0.1f;

        // Cache
        private const string CacheCategoryName = "Cache";

        /// <summary>
        /// Groups the cache sizes under one heading in property editors. QuadCacheSize sets the
        /// starting capacity of quadtreeCache when OnCreate runs, and changing it afterwards does
        /// not resize the list.
        /// </summary>
        [Category(CacheCategoryName)]
        public int QuadCacheSize { get; set; } = 64;

        [Category(CacheCategoryName)]
        public int PerQuadMinCacheSize { get; set; } = 256;

        /// <summary>
        /// Starting capacity of queryCache, applied once in OnCreate.
        /// </summary>
        [Category(CacheCategoryName)]
        public int PerQueryMinCacheSize { get; set; } = 1024;

        /// <summary>
        /// Both lists are null until OnCreate runs, so FindWithinCoarseProximity needs OnCreate to
        /// have run first.
        /// </summary>
        protected List<QuadTree> quadtreeCache;
        /// <summary>
        /// Result list reused by FindWithinCoarseProximity, which returns this same instance on
        /// every call.
        /// </summary>
        protected List<ISpatial> queryCache;

        /// <summary>
        /// Node allocators that can be shared. A QuadTree receives its pools through its
        /// constructor, so trees built with these take and return nodes here, and the Pooling text
        /// reports their usage.
        /// </summary>
        protected SimplePoolingAllocator<QuadTreeLeaf> leafPool = new SimplePoolingAllocator<QuadTreeLeaf>();
        protected SimplePoolingAllocator<QuadTreeBranch> branchPool = new SimplePoolingAllocator<QuadTreeBranch>();

        /// <summary>
        /// Number of add calls minus remove calls, which IntegrityCheck compares with the objects
        /// the trees report.
        /// </summary>
        private int objCount = 0;

        /// <summary>
        /// Raised after every add, remove and move request, including moves that stay in the same
        /// cell and change no tree.
        /// </summary>
        public event System.Action PartitionChanged;

        /// <summary>
        /// Inserts the object into each tree the subclass returns for it, then counts it once
        /// however many trees took it.
        /// </summary>
        public void AddSpatialObject(ISpatial obj)
        {
            AddSpatialObjectImpl(obj);
            ++objCount;
            PartitionChanged?.Invoke();
        }

        /// <summary>
        /// Removal finds the object through the cell of its current WorldPosition, so it must be
        /// called while that position still maps to the cell the object was stored under.
        /// </summary>
        public void RemoveSpatialObject(ISpatial obj)
        {
            RemoveSpatialObjectImpl(obj);
            --objCount;
            PartitionChanged?.Invoke();
        }

        /// <summary>
        /// Must run before the object's WorldPosition is updated. Each tree reads the old cell from
        /// WorldPosition and returns early when it equals the cell of newPosition.
        /// </summary>
        public void MoveSpatialObject(ISpatial obj, Engine.Vector3 newPosition)
        {            
            MoveSpatialObjectImpl(obj, newPosition);
            PartitionChanged?.Invoke();
        }

        /// <summary>
        /// Gathers every object from the leaves that each tree for T reaches around position. The
        /// hits are coarse, so objects outside radius can be included, and an object stored in
        /// several of these trees appears once per tree. The returned list is queryCache itself, so
        /// a caller has to copy it before querying again.
        /// </summary>
        public List<ISpatial> FindWithinCoarseProximity<T>(Engine.Vector3 position, float radius) where T : ISpatial
        {
            queryCache.Clear();

            var quadtreeList = GetSpatialBuckets(typeof(T));

            foreach(var qt in quadtreeList)
            {
                foreach(var item in qt.FindWithinCoarseProximity(position, radius))
                {
                    // Items are copied out at once because the next query on the same tree clears
                    // its search list.
                    queryCache.Add(item);
                }
            }
            return queryCache;
        }

        /// <summary>
        /// Flattening once per post-update batches the collapses caused by all edits in the frame
        /// rather than running after each one.
        /// </summary>
        public override void OnPostUpdate()
        {
            base.OnUpdate();
            Clean();
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            quadtreeCache = new List<QuadTree>(QuadCacheSize);
            queryCache = new List<ISpatial>(PerQueryMinCacheSize);            
        }

        /// <summary>
        /// These three forward to whatever set of trees the subclass returns for the object, so
        /// that set has to stay the same between an object's add, its moves and its removal.
        /// </summary>
        protected virtual void AddSpatialObjectImpl(ISpatial obj)
        {
            foreach(var qt in GetSpatialBuckets(obj))
            {
                qt.AddSpatialObject(obj);
            }
        }

        protected virtual void RemoveSpatialObjectImpl(ISpatial obj)
        {
            foreach(var qt in GetSpatialBuckets(obj))
            {
                qt.RemoveSpatialObject(obj);
            }
        }

        protected virtual void MoveSpatialObjectImpl(ISpatial obj, Engine.Vector3 newPosition)
        {
            foreach(var qt in GetSpatialBuckets(obj))
            {
                qt.MoveSpatialObject(obj, newPosition);
            }
        }

        /// <summary>
        /// Runs FlattenTree on every tree that edits have marked dirty; trees untouched since the
        /// last pass return at once.
        /// </summary>
        private void Clean()
        {
            foreach(var qt in GetAllSpatialBuckets())
            {
                qt.Clean();
            }
        }

        /// <summary>
        /// Calls to this method are compiled in only when the DEBUG_QUAD_TREE_NODES symbol is
        /// defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG_QUAD_TREE_NODES")]
        private void IntegrityCheck()
        {
            int count = 0;
            foreach(var qt in GetAllSpatialBuckets())
            {
                // Queries each tree from the centre of its bounds with a radius of its full width,
                // which reaches every child. For bounds (-2, 4, 8, 8) and Resolution 0.1 the query
                // is at X 0.2, Z 0.8 with radius 0.8.
                Engine.Vector3 origin = new Engine.Vector3();
                origin.X = (qt.quadTreeBounds.X + qt.quadTreeBounds.Width / 2) * Resolution;
                origin.Y = 0;
                origin.Z = (qt.quadTreeBounds.Y + qt.quadTreeBounds.Width / 2) * Resolution;

                float radius = qt.quadTreeBounds.Width * Resolution;

                var query = qt.FindWithinCoarseProximity(origin, radius);
                count += query.Count;
            }

            if(count != objCount)
            {
            }
        }

        /// <summary>
        /// Integer grid cell. X comes from world X and Y from world Z, each divided by Resolution
        /// and floored.
        /// </summary>
        public struct QuadPoint
        {
            public int X;
            public int Y;
            public QuadPoint(int x, int y)
            {
                X = x;
                Y = y;
            }

            /// <summary>
            /// Bit 0 of quadrant adds dimensions to X, and a clear bit 1 adds dimensions to Y. For
            /// origin (4, 8) and half size 2, quadrant 0 is (4, 10), 1 is (6, 10), 2 is (4, 8) and
            /// 3 is (6, 8). Every branch uses this numbering for its nodes array.
            /// </summary>
            public static QuadPoint GetQuandrantOrigin(QuadPoint origin, int quadrant, int dimensions)
            {
                return new QuadPoint(origin.X + ((quadrant & (1)) == (1) ? dimensions : 0), origin.Y + ((quadrant & (2)) == (2) ? 0 : dimensions));
            }
        }

        /// <summary>
        /// One tree over a square cell region. quadTreeBounds starts as the 1 by 1 cell of the
        /// first object and otherwise only doubles, so its width is a power of two and halving it
        /// level by level always ends at 1. The bounds mean something only while rootNode is set;
        /// once the last object is removed, the next add starts them again from that object's cell.
        /// </summary>
        public class QuadTree
        {
            /// <summary>
            /// Sides of the bounds that a new cell lies beyond. Up means a smaller grid Y (world
            /// Z), and Down a larger one.
            /// </summary>
            private enum GrowQuadDir : uint
            {
                Middle = 0,
                Left = (1 << 0),
                Right = (1 << 1),
                Up = (1 << 2),
                Down = (1 << 3),

                UpLeft = Up | Left,
                UpRight = Up | Right,

                DownLeft = Down | Left,
                DownRight = Down | Right
            }

            /// <summary>
            /// Number of entries a leaf holds before an insert splits it; it is also the largest
            /// count FlattenTree merges into one leaf.
            /// </summary>
            public readonly static int MaxLeafElements = 4;
            private QuadTreeNode rootNode = null;

            public float Resolution;

            public Engine.RectInt quadTreeBounds;

            private List<ISpatial> searchCache;
            private SimplePoolingAllocator<QuadTreeLeaf> leafPool;
            private SimplePoolingAllocator<QuadTreeBranch> branchPool;

            /// <summary>
            /// Set by edits that may leave branches sparse. Clean clears it and flattens.
            /// </summary>
            private bool dirtyNeedsFlatten = false;

            /// <summary>
            /// Pools are passed in so that several trees can share one pair of allocators.
            /// </summary>
            public QuadTree(float Resolution, int CacheSize, SimplePoolingAllocator<QuadTreeLeaf> leafPool, SimplePoolingAllocator<QuadTreeBranch> branchPool)
            {
                this.Resolution = Resolution;
                this.searchCache = new List<ISpatial>(CacheSize);
                this.leafPool = leafPool;
                this.branchPool = branchPool;
            }

            /// <summary>
            /// Appends endpoint pairs, one pair per segment, scaled from cells to world units at
            /// the given height. The outer square adds four segments and each branch adds two for
            /// its centre cross; leaves add nothing.
            /// </summary>
            public void DebugLines(float height, List<Engine.Vector3> outLineList)
            {
                if (rootNode != null)
                {
                    int x = quadTreeBounds.X;
                    int y = quadTreeBounds.Y;
                    int dim = quadTreeBounds.Width;

                    outLineList.Add(new Engine.Vector3(x + dim, height, y) * Resolution);
                    outLineList.Add(new Engine.Vector3(x, height, y) * Resolution);
                    outLineList.Add(new Engine.Vector3(x, height, y + dim) * Resolution);
                    outLineList.Add(new Engine.Vector3(x, height, y) * Resolution);
                    outLineList.Add(new Engine.Vector3(x + dim, height, y + dim) * Resolution);
                    outLineList.Add(new Engine.Vector3(x + dim, height, y) * Resolution);
                    outLineList.Add(new Engine.Vector3(x + dim, height, y + dim) * Resolution);
                    outLineList.Add(new Engine.Vector3(x, height, y + dim) * Resolution);

                    rootNode.AppendQuadrantLines(new QuadPoint(quadTreeBounds.X, quadTreeBounds.Y), dim, height, Resolution, outLineList);
                }
            }

            /// <summary>
            /// Inserts at the cell of newPosition rather than at the object's own position. An
            /// empty tree resets its bounds to that single cell; otherwise the bounds grow until
            /// they cover it, so the recursive insert always finds a containing child.
            /// </summary>
            public void AddSpatialObjectAtPosition(ISpatial obj, Engine.Vector3 newPosition)
            {
                var quad = WorldPositionToQuadPoint(newPosition);

                if (rootNode == null)
                {
                    quadTreeBounds = new Engine.RectInt(quad.X, quad.Y, 1, 1);
                }
                else
                {
                    if(!QuadrantContainsPoint(quadTreeBounds, quad))
                    {
                        GrowQuadTree(quad);
                    }
                }

                AddSpatialObjectInternal(ref rootNode, obj, quad, new QuadPoint(quadTreeBounds.X, quadTreeBounds.Y), quadTreeBounds.Width);
                dirtyNeedsFlatten = true;
            }

            /// <summary>
            /// Stores obj at the cell of its current WorldPosition.
            /// </summary>
            public void AddSpatialObject(ISpatial obj)
            {
                AddSpatialObjectAtPosition(obj, obj.WorldPosition);
            }

            /// <summary>
            /// Does nothing on an empty tree. Otherwise it walks to the cell of WorldPosition and
            /// takes out one matching entry, releasing emptied leaves and branches on the way back
            /// up.
            /// </summary>
            public void RemoveSpatialObject(ISpatial obj)
            {
                if(rootNode == null)
                {
                    return;
                }

                var quad = WorldPositionToQuadPoint(obj.WorldPosition);
                RemoveSpatialObjectRecursive(ref rootNode, obj, quad, new QuadPoint(quadTreeBounds.X, quadTreeBounds.Y), quadTreeBounds.Width);
                dirtyNeedsFlatten = true;
            }

            /// <summary>
            /// Walks only the part of the tree that the old and new cells share, then detaches and
            /// reattaches the object below it. A move within one cell returns at once. The object
            /// must already be in the tree, because growth and the walk both assert that a root
            /// exists.
            /// </summary>
            public void MoveSpatialObject(ISpatial obj, Engine.Vector3 newPosition)
            {
                var oldQuad = WorldPositionToQuadPoint(obj.WorldPosition);
                var newQuad = WorldPositionToQuadPoint(newPosition);

                if(oldQuad.X == newQuad.X && oldQuad.Y == newQuad.Y)
                {
                    // No change
                    return;
                }

                if (!QuadrantContainsPoint(quadTreeBounds, newQuad))
                {
                    GrowQuadTree(newQuad);
                }

                MoveSpatialObjectCommonTrunkRecursive(ref rootNode, obj, oldQuad, newQuad, new QuadPoint(quadTreeBounds.X, quadTreeBounds.Y), quadTreeBounds.Width);
            }

            /// <summary>
            /// Converts position and radius to cells, with a minimum radius of one cell: at
            /// Resolution 0.1 a radius of 0.05 becomes 0 cells and is raised to 1. Every object in
            /// each reached leaf is returned, so a tree whose root is a single leaf returns all of
            /// its objects. The next call reuses the returned list.
            /// </summary>
            public List<ISpatial> FindWithinCoarseProximity(Engine.Vector3 position, float radius)
            {
                searchCache.Clear();

                if(rootNode != null)
                {
                    int iPosX = (int)System.Math.Floor((position.X / Resolution));
                    int iPosY = (int)System.Math.Floor((position.Z / Resolution));
                    int iRad = (int)System.Math.Floor((radius / Resolution));

                    iRad = iRad <= 0 ? 1 : iRad;

                    FindWithinCoarseProximityRecursive(rootNode, new QuadPoint(iPosX, iPosY), new QuadPoint(quadTreeBounds.X, quadTreeBounds.Y), quadTreeBounds.Width, iRad, searchCache);
                }

                return searchCache;
            }

            /// <summary>
            /// Flattening waits until here so that repeated edits cost a single pass.
            /// </summary>
            public void Clean()
            {
                if(dirtyNeedsFlatten)
                {
                    dirtyNeedsFlatten = false;

                    FlattenTree(ref rootNode);
                }
            }

            #region Internal

            /// <summary>
            /// Throws AssertException in every build, which stops the calling operation.
            /// </summary>
            private static void Assert(bool expr, string reason)
            {
                if(!expr)
                {
                    throw new AssertException(reason);
                }
            }

            /// <summary>
            /// Half-open test: a rect at X 2 with width 4 holds columns 2 to 5 but not 6.
            /// </summary>
            private static bool QuadrantContainsPoint(Engine.RectInt rect, QuadPoint pos)
            {
                return pos.X >= rect.X && pos.Y >= rect.Y && pos.X < (rect.X + rect.Width) && pos.Y < (rect.Y + rect.Height);
            }

            private static bool QuadrantContainsPoint(QuadPoint origin, int dim, QuadPoint pos)
            {
                return pos.X >= origin.X && pos.Y >= origin.Y && pos.X < (origin.X + dim) && pos.Y < (origin.Y + dim);
            }

            /// <summary>
            /// A coarse box test rather than a true circle: on each axis, the child's centre must
            /// be closer to pos than half its size plus radius. For origin (0, 0), dim 4 and radius
            /// 1 the limit is 3. pos (4, 2) passes with offsets 2 and 0, while pos (5, 2) fails
            /// with an X offset of exactly 3.
            /// </summary>
            private static bool QuadrantIntersectsCircle(QuadPoint origin, int dim, QuadPoint pos, int radius)
            {
                int dimS = dim / 2;
                int maxRadius = dimS + radius;
                int sqRadius = maxRadius * maxRadius;

                int diffX = ((origin.X + dimS) - pos.X);
                int diffY = ((origin.Y + dimS) - pos.Y);

                int sqDiffX = diffX * diffX;
                int sqDiffY = diffY * diffY;

                return sqDiffX < sqRadius && sqDiffY < sqRadius;
            }

            /// <summary>
            /// Inserts into the subtree at origin with side dim, taking a pooled leaf where no node
            /// exists. A single-cell leaf accepts any number of entries because it cannot split. A
            /// branch hands the object to the one child that contains pos, and nothing is stored if
            /// pos lies outside all four children, which the callers' bounds growth keeps from
            /// happening.
            /// </summary>
            private void AddSpatialObjectInternal(ref QuadTreeNode curNode, ISpatial obj, QuadPoint pos, QuadPoint origin, int dim)
            {
                Assert(obj != null, "Expected an object to add but received null");

                if(curNode == null)
                {
                    curNode = leafPool.Get();                    
                }

                if (curNode is QuadTreeLeaf curLeaf)
                {
                    if(curLeaf.objects.Count < MaxLeafElements || dim == 1)
                    {
                        curLeaf.objects.Add(obj);
                    }
                    else // Need to switch to a branch
                    {
                        // The full leaf is replaced by a branch. Its entries are reinserted by the
                        // cells of their own WorldPosition, then the new object by pos, and the
                        // old leaf is released only after its entries have been re-added.
                        curNode = branchPool.Get();

                        foreach(var ent in curLeaf.objects)
                        {
                            var entPos = WorldPositionToQuadPoint(ent.WorldPosition);
                            AddSpatialObjectInternal(ref curNode, ent, entPos, origin, dim); // This will recurse once during branch creation
                        }
                        AddSpatialObjectInternal(ref curNode, obj, pos, origin, dim); // Recurse again for lagging instance

                        leafPool.Destroy(curLeaf);
                    }
                }
                else if (curNode is QuadTreeBranch curBranch)
                {
                    dim /= 2;
                    for(int i = 0; i < 4; ++i)
                    {
                        var childOrigin = QuadPoint.GetQuandrantOrigin(origin, i, dim);
                        if(QuadrantContainsPoint(childOrigin, dim, pos))
                        {
                            AddSpatialObjectInternal(ref curBranch.nodes[i], obj, pos, childOrigin, dim);
                            break;
                        }
                    }
                }                
            }

            /// <summary>
            /// Lazily yields every object below curNode, depth first, in child order 0 to 3.
            /// </summary>
            private IEnumerable<ISpatial> AllChildren(QuadTreeNode curNode)
            {
                if(curNode is QuadTreeLeaf curLeaf)
                {
                    foreach(var obj in curLeaf.objects)
                    {
                        yield return obj;
                    }
                }
                else if(curNode is QuadTreeBranch curBranch)
                {
                    foreach(var childNode in curBranch.nodes)
                    {
                        if (childNode != null)
                        {
                            foreach (var obj in AllChildren(childNode))
                            {
                                yield return obj;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// At each branch, the walk follows the child that holds both cells. Once the cells
            /// fall in different children, the object is removed from the old child and added to
            /// the new one. Reaching a leaf means both cells share it; a leaf's list does not
            /// depend on cells, so nothing changes there. Only a split across children marks the
            /// tree for flattening.
            /// </summary>
            private void MoveSpatialObjectCommonTrunkRecursive(ref QuadTreeNode curNode, ISpatial obj, QuadPoint oldPos, QuadPoint newPos, QuadPoint origin, int dim)
            {
                Assert(curNode != null, "Attempted to move to a node that did not exist");

                // No change above the LCA
                if (!(curNode is QuadTreeBranch curBranch))
                {
                    return;
                }

                dim /= 2;
                bool moved = false;
                bool removed = false;
                for(int i = 0; i < 4; ++i)
                {
                    var childOrigin = QuadPoint.GetQuandrantOrigin(origin, i, dim);
                    bool oldContains = QuadrantContainsPoint(childOrigin, dim, oldPos);
                    bool newContains = QuadrantContainsPoint(childOrigin, dim, newPos);

                    if (oldContains && newContains)
                    {
                        MoveSpatialObjectCommonTrunkRecursive(ref curBranch.nodes[i], obj, oldPos, newPos, childOrigin, dim);
                        moved = true;
                        removed = true;
                    }
                    else if (oldContains != newContains)
                    {
                        if (oldContains)
                        {
                            RemoveSpatialObjectRecursive(ref curBranch.nodes[i], obj, oldPos, childOrigin, dim);
                            removed = true;
                            dirtyNeedsFlatten = true;
                        }
                        else
                        {
                            AddSpatialObjectInternal(ref curBranch.nodes[i], obj, newPos, childOrigin, dim);
                            moved = true;
                            dirtyNeedsFlatten = true;
                        }
                    }
                    else
                    {
                        // Neither contains, next
                    }
                    
                    // Returns once both the removal side and the insertion side are handled,
                    // either by one recursion into a shared child or in two separate children.
                    if(moved && removed)
                    {
                        return;
                    }
                }
            }

            /// <summary>
            /// A leaf drops one matching entry and is released and unlinked when it becomes empty.
            /// A branch follows the single child containing pos. If that leaves the branch with no
            /// children, it releases itself and clears its parent's reference, so empty paths
            /// collapse upward and may leave rootNode null.
            /// </summary>
            private void RemoveSpatialObjectRecursive(ref QuadTreeNode curNode, ISpatial obj, QuadPoint pos, QuadPoint origin, int dim)
            {
                Assert(obj != null, "Expected an object to remove but received null");
                
                if(curNode is QuadTreeLeaf curLeaf)
                {
                    if(curLeaf.objects.Contains(obj))
                    {
                        curLeaf.objects.Remove(obj);
                    }

                    if(curLeaf.objects.Count == 0)
                    {
                        leafPool.Destroy(curLeaf);
                        curNode = null;
                    }
                }
                else if(curNode is QuadTreeBranch curBranch)
                {
                    dim /= 2;
                    for(int i = 0; i < 4; ++i)
                    {
                        var childOrigin = QuadPoint.GetQuandrantOrigin(origin, i, dim);
                        if(QuadrantContainsPoint(childOrigin, dim, pos))
                        {
                            // A missing child here means the object is not stored at that cell,
                            // and the Assert throws.
                            Assert(curBranch.nodes[i] != null, "Expected a tree node child to exist but there is no node there");
                            
                            if (curBranch.nodes[i] != null)
                            {
                                RemoveSpatialObjectRecursive(ref curBranch.nodes[i], obj, pos, childOrigin, dim);

                                if (curBranch.nodes[i] == null && !curBranch.NodeHasChildren())
                                {
                                    branchPool.Destroy(curBranch);
                                    curNode = null;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Descends into every child whose square passes the coarse test and appends whole
            /// leaves; objects in a reached leaf are not checked against the radius.
            /// </summary>
            private void FindWithinCoarseProximityRecursive(QuadTreeNode curNode, QuadPoint pos, QuadPoint origin, int dim, int radius, List<ISpatial> outSearchResult)
            {
                if(curNode is QuadTreeLeaf curLeaf)
                {
                    foreach(var obj in curLeaf.objects)
                    {
                        outSearchResult.Add(obj);
                    }
                }
                else if (curNode is QuadTreeBranch curBranch)
                {
                    dim /= 2;
                    for(int i = 0; i < 4; ++i)
                    {
                        var childOrigin = QuadPoint.GetQuandrantOrigin(origin, i, dim);
                        if(QuadrantIntersectsCircle(childOrigin, dim, pos, radius))
                        {
                            if(curBranch.nodes[i] != null)
                            {
                                FindWithinCoarseProximityRecursive(curBranch.nodes[i], pos, childOrigin, dim, radius, outSearchResult);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Flooring rather than truncating keeps negative positions in their own column: X
            /// -0.05 at Resolution 0.1 maps to column -1, not 0.
            /// </summary>
            private QuadPoint WorldPositionToQuadPoint(Engine.Vector3 position)
            {
                // Same cell mapping as FindWithinCoarseProximity. With Resolution 0.1, X 0.32 is
                // stored in and queried from column 3.
                return new QuadPoint((int)System.Math.Floor(position.X / Resolution), (int)System.Math.Floor(position.Z / Resolution));
            }

            /// <summary>
            /// Growing adds a branch above the old root that has only one child, so the tree is
            /// marked for flattening, which may fold that branch back into a leaf over the wider
            /// bounds.
            /// </summary>
            private void GrowQuadTree(QuadPoint pos)
            {
                GrowQuadTreeImpl(pos);
                dirtyNeedsFlatten = true;
            }

            /// <summary>
            /// Places the old root in the quadrant opposite the direction of growth, extends the
            /// bounds that way by their own width, and repeats until pos is covered. From bounds
            /// (0, 0, 1, 1) with pos (3, -1), UpRight puts the root in quadrant 0 and gives (0, -1,
            /// 2, 2). Column 3 is still outside, so Right puts it in quadrant 2 and gives (0, -1,
            /// 4, 4), which holds the point.
            /// </summary>
            private void GrowQuadTreeImpl(QuadPoint pos)
            {
                Assert(rootNode != null, "Expect to be initialized first");

                GrowQuadDir flags = GrowQuadDir.Middle;

                if(pos.X < quadTreeBounds.X)
                {
                    flags |= GrowQuadDir.Left;
                }
                else if(pos.X >= (quadTreeBounds.X + quadTreeBounds.Width))
                {
                    flags |= GrowQuadDir.Right;
                }

                if(pos.Y < quadTreeBounds.Y)
                {
                    flags |= GrowQuadDir.Up;
                }
                else if(pos.Y >= (quadTreeBounds.Y + quadTreeBounds.Height))
                {
                    flags |= GrowQuadDir.Down;
                }

                uint rootChildLoc = 0;

                // Left or Down, alone or together, and Middle use quadrant 3 and grow toward
                // smaller X and larger Y. Right and DownRight use quadrant 2 and grow toward
                // larger X and Y. Up and UpLeft use quadrant 1 and grow toward smaller X and Y.
                // UpRight uses quadrant 0 and grows toward larger X and smaller Y.
                switch(flags)
                {
                    case GrowQuadDir.Left:
                    case GrowQuadDir.Middle:
                    case GrowQuadDir.Down:
                    case GrowQuadDir.DownLeft:
                    {
                        rootChildLoc = 3;
                        break;
                    }
                    case GrowQuadDir.Right:
                    case GrowQuadDir.DownRight:
                    {
                        rootChildLoc = 2;
                        break;
                    }
                    case GrowQuadDir.Up:
                    case GrowQuadDir.UpLeft:
                    {
                        rootChildLoc = 1;
                        break;
                    }
                    case GrowQuadDir.UpRight:
                    {
                        rootChildLoc = 0;
                        break;
                    }
                    default:
                    {
                        Assert(false, "Unexpected flags state");
                        break;
                    }
                }

                var branch = branchPool.Get();

                branch.nodes[rootChildLoc] = rootNode;
                rootNode = branch;
                
                // Only if we move left
                if((rootChildLoc & 1) == 1)
                {
                    // Odd quadrants are the high-X half, so with the old root there the bounds
                    // extend toward smaller X.
                    quadTreeBounds.X -= quadTreeBounds.Width;
                }
                // Only if we move up
                if((rootChildLoc & 2) != 2)
                {
                    // Quadrants 0 and 1 are the high-Y half, so with the old root there the bounds
                    // extend toward smaller Y.
                    quadTreeBounds.Y -= quadTreeBounds.Width;
                }

                quadTreeBounds.Width *= 2;
                quadTreeBounds.Height *= 2;

                // Each pass doubles the width once, so a point far outside needs several passes.
                if(!QuadrantContainsPoint(quadTreeBounds, pos))
                {
                    GrowQuadTreeImpl(pos);
                }
            }
                        
            /// <summary>
            /// Returns the object count under curNode, or MaxLeafElements + 1 when some child
            /// subtree cannot be merged. Child branches are flattened first, so a branch merges
            /// only when all its children are leaves or empty and their entries total at most
            /// MaxLeafElements. Leaves of 2, 1, empty and 1 total 4 and become one leaf. Leaves of
            /// 3 and 2 total 5, so the branch stays and returns 5, and its parent stays too.
            /// </summary>
            private int FlattenTree(ref QuadTreeNode curNode)
            {
                if(curNode is QuadTreeLeaf curLeaf)
                {
                    return curLeaf.objects.Count;
                }
                else if (curNode is QuadTreeBranch curBranch)
                {
                    bool forceSplit = false;
                    for(int i = 0; i < curBranch.nodes.Length; ++i)
                    {
                        if(curBranch.nodes[i] is QuadTreeBranch)
                        {
                            if(FlattenTree(ref curBranch.nodes[i]) > MaxLeafElements)
                            {
                                // This node may be flattened down, but will still be too many elements to flatten completely
                                forceSplit = true;
                            } 
                            else
                            {
                                Assert(curBranch.nodes[i] is QuadTreeLeaf, "Branch was not transformed to leaf as expected!");
                            }
                        }
                    }

                    // This larger return makes every ancestor keep its branch as well, without
                    // summing counts it could not merge.
                    if(forceSplit)
                    {
                        return MaxLeafElements + 1;
                    }

                    int totalCount = 0;
                    for(int i = 0; i < curBranch.nodes.Length; ++i)
                    {
                        if(curBranch.nodes[i] != null)
                        {
                            // Every non-null child is a leaf at this point, because any child
                            // branch either became a leaf or forced the early return above.
                            totalCount += (curBranch.nodes[i] as QuadTreeLeaf).objects.Count;
                        }
                    }

                    // A branch whose children are all null merges into an empty leaf and reports a
                    // count of 0.
                    if(totalCount <= MaxLeafElements)
                    {
                        // The entirety of the branch will fit in a leaf, so we'll do that
                        var leaf = leafPool.Get();

                        // Copy and destroy entries
                        for(int i = 0; i < 4; ++i)
                        {
                            if(curBranch.nodes[i] is QuadTreeLeaf rmvLeaf)
                            {
                                foreach(var obj in rmvLeaf.objects)
                                {
                                    leaf.objects.Add(obj);
                                }

                                leafPool.Destroy(rmvLeaf);
                            }

                            curBranch.nodes[i] = null;
                        }

                        branchPool.Destroy(curBranch);
                        
                        // The new leaf takes the branch's place through the ref parameter, which
                        // may be rootNode itself.
                        curNode = leaf;
                    }

                    return totalCount;    
                }

                return 0;
            }

            #endregion
        }

        /// <summary>
        /// Base for the two node kinds kept in rootNode and in a branch's nodes array.
        /// </summary>
        public abstract class QuadTreeNode
        {
            // Need this because null check on array element isn't enough
            public abstract bool NodeHasChildren();
            
            // For debug drawing
            public abstract void AppendQuadrantLines(QuadPoint origin, int dim, float height, float res, List<Engine.Vector3> outLineList);
        }

        /// <summary>
        /// Holds objects whose cells lie anywhere within its square; the leaf does not record their
        /// cells.
        /// </summary>
        public class QuadTreeLeaf : QuadTreeNode, ISimplePoolable
        {
            public override bool NodeHasChildren() => false;

            public List<ISpatial> objects = new List<ISpatial>(QuadTree.MaxLeafElements);

            public override void AppendQuadrantLines(SpatialPartitionBaseComponent.QuadPoint origin, int dim, float height, float res, List<Engine.Vector3> outLineList)
            {
                
            }

            /// <summary>
            /// Drops every stored reference while keeping the list instance.
            /// </summary>
            public void Destroy()
            {
                objects.Clear();
            }
        }

        /// <summary>
        /// Four child slots indexed as in GetQuandrantOrigin; a null slot is an empty quadrant.
        /// </summary>
        public class QuadTreeBranch : QuadTreeNode, ISimplePoolable
        {
            public QuadTreeNode[] nodes = new QuadTreeNode[4];

            public override bool NodeHasChildren()
            {
                return
                    nodes[0] != null || nodes[1] != null || nodes[2] != null || nodes[3] != null;
            }

            /// <summary>
            /// Adds the two centre lines of this branch's square, then recurses into non-null
            /// children with their half-size squares.
            /// </summary>
            public override void AppendQuadrantLines(SpatialPartitionBaseComponent.QuadPoint origin, int dim, float height, float res, List<Engine.Vector3> outLineList)
            {
                int d2 = dim / 2;
                outLineList.Add(new Engine.Vector3(origin.X + d2, height, origin.Y) * res);
                outLineList.Add(new Engine.Vector3(origin.X + d2, height, origin.Y + dim) * res);

                outLineList.Add(new Engine.Vector3(origin.X, height, origin.Y + d2) * res);
                outLineList.Add(new Engine.Vector3(origin.X + dim, height, origin.Y + d2) * res);

                for (int i = 0; i < 4; ++i)
                {
                    nodes[i]?.AppendQuadrantLines(QuadPoint.GetQuandrantOrigin(origin, i, d2), d2, height, res, outLineList);
                }
            }

            /// <summary>
            /// Unlinks all children; the child nodes themselves are not released here.
            /// </summary>
            public void Destroy()
            {
                for(int i = 0; i < 4; ++i)
                {
                    nodes[i] = null;
                }
            }
        }

        /// <summary>
        /// The subclass supplies the trees for a queried type and for a given object.
        /// GetAllSpatialBuckets has to list every tree so that Clean reaches each one.
        /// </summary>
        protected abstract List<QuadTree> GetSpatialBuckets(System.Type type);
        protected abstract List<QuadTree> GetSpatialBuckets(ISpatial obj);

        public abstract List<QuadTree> GetAllSpatialBuckets();

        /// <summary>
        /// Read-only text of pool usage, where used is capacity minus available. A leaf pool with
        /// capacity 64 and 60 available reports 4 leaves in use.
        /// </summary>
        [InfoText]
        [Browsable(true)]
        public string Pooling
        {
            get
            {                
                return
                $"Leaf used: {leafPool.Capacity - leafPool.Available}\r\nLeaf capacity: {leafPool.Capacity}\r\n" +
                $"Branch used: {branchPool.Capacity - branchPool.Available}\r\nBranch capacity: {branchPool.Capacity}";
            }
        }
    }
}
