/*
 * Buckets PvsManager.ObjectInfo entries into a sparse 2D grid of square cells, each cell being a
 * list in a dictionary keyed by integer cell coordinates. Add computes the cell of an entry's
 * position and appends the entry to it, and changing CellSize rebuilds every bucket under the new
 * size. Setting PositionSelector sorts each existing bucket by the squared length of the selected
 * position but does not keep the selector, so entries added later are not placed in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Collections;

namespace Ixtarex.Engine
{
    public class CullingGrid
    {
        /// <summary>
        /// Key multiplies positions by the reciprocal of this value to find their cell.
        /// </summary>
        private float cellSize;
        private Dictionary<Key, List<PvsManager.ObjectInfo>> cells = new Dictionary<Key, List<PvsManager.ObjectInfo>>();

        public float CellSize
        {
            set
            {
                cellSize = value;
                // Stored entries keep their old cell keys until Recell recomputes them with the
                // new size.
                Recell();
            }
        }

        public Func<PvsManager.ObjectInfo, Vector2> PositionSelector
        {
            set
            {
                if(value != null)
                {
                    // Only reorders entries already stored; when the constructor sets this the
                    // grid is still empty, so nothing is sorted.
                    foreach (var l in cells.Values)
                    {
                        l.Sort((a, b) => value(a).SqrMagnitude.CompareTo(value(b).SqrMagnitude));
                    }
                }
            }
        }

        public IEnumerable<PvsManager.ObjectInfo> AllPoints { get { return cells.Values.SelectMany(l => l); } }

        public CullingGrid(float cellSize, Func<PvsManager.ObjectInfo, Vector2> positionSelector)
        {
            this.cellSize = cellSize;
            PositionSelector = positionSelector;
        }

        public void Add(PvsManager.ObjectInfo value)
        {
            var key = new Key(value.position, cellSize);
            List<PvsManager.ObjectInfo> lcell;
            if (!cells.TryGetValue(key, out lcell))
                cells.Add(key, lcell = new List<PvsManager.ObjectInfo>());
            lcell.Add(value);
        }

        private void Recell()
        {
            if(cells.Count > 0)
            {
                Dictionary<Key, List<PvsManager.ObjectInfo>> newcells = new Dictionary<Key, List<PvsManager.ObjectInfo>>();
                foreach (var l in cells.Values)
                    foreach(var v in l)
                    {
                        var key = new Key(v.position, cellSize);
                        List<PvsManager.ObjectInfo> lcell;
                        if (!newcells.TryGetValue(key, out lcell))
                            newcells.Add(key, lcell = new List<PvsManager.ObjectInfo>());
                        lcell.Add(v);
                    }
                cells = newcells;
            }
        }

        public void TrimExcess()
        {
            cells.Values.ForEach(l =>
            {
                l.TrimExcess();
            });
        }

        public struct Key : IEquatable<Key>
        {
            public int X;
            public int Y;

            /// <summary>
            /// Finds the cell by flooring position times 1/cellSize. With cellSize 2 and position
            /// (3.5, -0.5): 3.5*0.5=1.75 floors to 1 and -0.5*0.5=-0.25 floors to -1, giving (1,
            /// -1); flooring rather than truncating keeps negative coordinates out of cell 0.
            /// </summary>
            public Key(Vector2 position, float cellSize)
            {
                cellSize = 1 / cellSize;
                X = (int)System.Math.Floor(position.x * cellSize);
                Y = (int)System.Math.Floor(position.y * cellSize);
            }
            /// <summary>
            /// The keys of the box's min and max corners bound, inclusively, the block of cells the
            /// box overlaps.
            /// </summary>
            public static void GetRangeEdgeKeys(AxisBox2 box, float cellSize, out Key minKey, out Key maxKey)
            {
                minKey = new Key(box.minVerts, cellSize);
                maxKey = new Key(box.maxVerts, cellSize);
            }

            public bool Equals(Key other)
            {
                return X == other.X && Y == other.Y;
            }
        }
    }
}
