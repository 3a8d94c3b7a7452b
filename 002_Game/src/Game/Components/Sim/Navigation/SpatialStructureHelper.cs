/*
 * Implements a uniform grid over the X/Z plane, stored as nested lists indexed [column][line],
 * where each cell holds a list of items. BuilStructure allocates the grid, and AddItemToStructure
 * puts each item into the cell nearest its position. InsideOutSearchPattern precomputes cell
 * offsets sorted by distance, so that GetLocalItems and GetClosestItem visit cells nearest first
 * and stop once a cell can no longer reach the radius. The pattern's offsets are in cells, so it
 * should be built with the same cell size as the grid it searches. StructureInumerator walks every
 * item in the grid.
 */
using Ixtarex.Engine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Game.Components.Sim.Navigation
{
    public static class SpatialStructureHelper
    {
        /// <summary>
        /// The returned object is its own enumerator and is never reset by foreach, so enumerate
        /// each returned object only once.
        /// </summary>
        public static IEnumerable<T> GetEnumeratorForStructure<T>(List<List<List<T>>> structureToEnumerate)
        {
            return new StructureInumerator<T> { structure = structureToEnumerate };
        }

        /// <summary>
        /// Returns (dx, dz, distance in cells) offsets sorted by distance from the origin cell. For
        /// example, range 5 and cell size 1 give (5+2)/1 = 7, so offsets from -7 to 7 on each axis
        /// are kept where their length is under 7. The extra two cells are a margin beyond the
        /// range.
        /// </summary>
        public static List<Tuple<int, int, float>> InsideOutSearchPattern(float range, float minCellSize)
        {
            // figure out how many cells we have to check in each direction
            float entriesInRangeFloat = (range + minCellSize * 2) / minCellSize;
            int entriesInRangeCiel = GameMath.CeilInt(entriesInRangeFloat);

            // build our list with the necessary data
            List<Tuple<int, int, float>> insideOutSearchPattern = new List<Tuple<int, int, float>>();
            for (int x = -entriesInRangeCiel; x <= entriesInRangeCiel; x++)
            {
                for (int z = -entriesInRangeCiel; z <= entriesInRangeCiel; z++)
                {
                    Vector2 cords = new Vector2(x, z);
                    float distance = cords.Length;
                    if (distance < entriesInRangeFloat)
                    {
                        Tuple<int, int, float> t = new Tuple<int, int, float>(x, z, distance);
                        insideOutSearchPattern.Add(t);
                    }
                }
            }

            // sort 
            insideOutSearchPattern = insideOutSearchPattern.OrderBy(x => x.Item3).ToList();

            return insideOutSearchPattern;
        }

        /// <summary>
        /// Columns run along X and lines along Z, and Y is ignored. For example, size.X 10 with
        /// cell size 3 gives ceil(3.33) = 4 columns.
        /// </summary>
        public static List<List<List<T>>> BuilStructure<T>(Vector3 size, float cellSize)
        {
            int columns = GameMath.CeilInt(size.X / cellSize);
            int lines = GameMath.CeilInt(size.Z / cellSize);

            List<List<List<T>>> structure = new List<List<List<T>>>();
            for (int i = 0; i < columns; i++)
            {
                structure.Add(new List<List<T>>());
                for (int j = 0; j < lines; j++)
                {
                    structure[i].Add(new List<T>());
                }
            }

            return structure;
        }

        public static List<List<T>> GetLocalItems<T>(List<List<List<T>>> structure, List<Tuple<int, int, float>> searchPatern,
            Vector3 structureStartPoint, float spatialStructureCellSize,
            Vector3 locationOfInterest, float RadiusOfInterest)
        {
            // The origin index is clamped, so a location outside the grid is searched from the
            // nearest edge cell. The structure must have at least one column.
            Tuple<int, int> originPointIndices = GetIndexForCord(structureStartPoint, spatialStructureCellSize,
                structure.Count, structure[0].Count, locationOfInterest);
            List<List<T>> localItemsList = new List<List<T>>();
            // A cell is visited while its distance in world units, minus a cell diagonal (about
            // 1.414 cells), is below the radius. Because the pattern is sorted, the first failing
            // offset ends the loop. For example, with cell size 2 and radius 3, distance 2 gives 4
            // - 2.83 = 1.17, which is visited, and distance 3 gives 6 - 2.83 = 3.17, which stops
            // the loop.
            for (int i = 0; i < searchPatern.Count &&
                searchPatern[i].Item3 * spatialStructureCellSize - spatialStructureCellSize * 1.414f < RadiusOfInterest; i++)
            {
                int x = originPointIndices.Item1 + searchPatern[i].Item1;
                int y = originPointIndices.Item2 + searchPatern[i].Item2;

                // Offsets that fall off the grid are skipped, not clamped.
                if (CheckIfCordExists(x, y, structure))
                {
                    if (structure[x][y] != null && structure[x][y].Count > 0)
                    {
                        // Adds the cell's own list, not a copy, so changes to the result's inner
                        // lists change the grid.
                        localItemsList.Add(structure[x][y]);
                    }
                }
            }

            return localItemsList;
        }

        public static bool GetClosestItem<T>(List<List<List<T>>> structure, List<Tuple<int, int, float>> searchPatern,
            Vector3 structureStartPoint, float spatialStructureCellSize,
            Vector3 locationOfInterest, Func<T, Vector3, float> distanceMeasurement, float radiusOfInterest,
            out T closestItem, out float closestItemDistance)
        {
            Tuple<int, int> originPointIndices = GetIndexForCord(structureStartPoint, spatialStructureCellSize,
                structure.Count, structure[0].Count, locationOfInterest);

            closestItem = default(T);
            closestItemDistance = float.MaxValue;
            bool foundItem = false;

            for (int i = 0; i < searchPatern.Count &&
                searchPatern[i].Item3 * spatialStructureCellSize - spatialStructureCellSize * 1.414f < radiusOfInterest; i++)
            {

                int x = originPointIndices.Item1 + searchPatern[i].Item1;
                int y = originPointIndices.Item2 + searchPatern[i].Item2;
                if (CheckIfCordExists(x, y, structure))
                {
                    if (structure[x][y] != null)
                    {
                        for (int j = 0; j < structure[x][y].Count; j++)
                        {
                            // Distance comes from the caller's function. The radius only limits
                            // which cells are scanned, so the chosen item is not checked against
                            // radiusOfInterest.
                            float distance = distanceMeasurement(structure[x][y][j], locationOfInterest);
                            // A distance of zero or less counts as an exact hit and ends the
                            // search at once.
                            if (distance <= 0)
                            {
                                foundItem = true;
                                closestItem = structure[x][y][j];
                                closestItemDistance = distance;
                                return true;
                            }
                            else if (distance < closestItemDistance)
                            {
                                foundItem = true;
                                closestItem = structure[x][y][j];
                                closestItemDistance = distance;
                            }
                        }
                    }
                }
            }

            return foundItem;
        }

        /// <summary>
        /// Rounding places cell i's center at startPoint + i*step, so each cell covers half a step
        /// on either side. For example, with start 0 and step 2, x = 4.8 gives 2.4, which rounds to
        /// column 2, and x = -4 gives -2, which is clamped to 0. maxX and maxY are counts, so the
        /// top index is count - 1.
        /// </summary>
        public static Tuple<int, int> GetIndexForCord(Vector3 startPoint, float step, int maxX, int maxY, Vector3 worldPos)
        {
            float cellSize = step; // assume its 1:1 pixel size
            startPoint.Y = 0;
            worldPos.Y = 0;
            Vector3 offset = worldPos - startPoint;

            int x = 0;
            int y = 0;

            x = GameMath.RoundInt(offset.X / cellSize); // offset to local in cells 
            y = GameMath.RoundInt(offset.Z / cellSize);

            x = GameMath.Clamp(x, 0, maxX - 1);
            y = GameMath.Clamp(y, 0, maxY - 1);

            return new Tuple<int, int>(x, y);
        }

        /// <summary>
        /// Only column 0's length is checked for y, which holds for grids from BuilStructure
        /// because all columns there have equal length. x is checked first, so target[0] exists
        /// when it is read.
        /// </summary>
        public static bool CheckIfCordExists<T>(int x, int y, List<List<T>> target)// Check if the cords fit into the pixel array
        {
            if (x < 0)
            {
                return false;
            }
            if (x >= target.Count)
            {
                return false;
            }
            if (y < 0)
            {
                return false;
            }
            if (target[0] == null || y >= target[0].Count)
            {
                return false;
            }

            return true;
        }

        public static void AddItemToStructure<T>(List<List<List<T>>> structure, Vector3 structureOrigin, float cellSize,
            T itemToAdd, Vector3 positionToAddItem)
        {
            // An empty grid drops the item without error. Positions outside the grid go into the
            // clamped edge cells.
            if (structure.Count == 0) //catch weird instances
            {
                return;
            }
            Tuple<int, int> pos = GetIndexForCord(structureOrigin, cellSize, structure.Count, structure[0].Count, positionToAddItem);
            structure[pos.Item1][pos.Item2].Add(itemToAdd);
        }

        public static void AddItemToStructure<T>(List<List<List<T>>> structure, Vector3 structureOrigin, float cellSize,
            T itemToAdd, Func<T, Vector3> positionCalculation)
        {
            AddItemToStructure(structure, structureOrigin, cellSize, itemToAdd, positionCalculation(itemToAdd));
        }

        /// <summary>
        /// Items are added one at a time in enumeration order, each placed by the position
        /// function.
        /// </summary>
        public static void AddItemToStructure<T>(List<List<List<T>>> structure, Vector3 structureOrigin, float cellSize,
            IEnumerable<T> itemToAdd, Func<T, Vector3> positionCalculation)
        {
            foreach (T item in itemToAdd)
            {
                AddItemToStructure(structure, structureOrigin, cellSize, item, positionCalculation(item));
            }
        }

        /// <summary>
        /// x, z and i form a cursor over column, line and item. i starts at -1 so that the first
        /// MoveNext lands on item 0.
        /// </summary>
        public class StructureInumerator<T> : IEnumerable<T>, IEnumerator<T>
        {
            public List<List<List<T>>> structure;

            protected int x = 0;
            protected int z = 0;
            protected int i = -1;
            public T Current { get { return structure[x][z][i]; } }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public void Dispose() { }

            public IEnumerator<T> GetEnumerator()
            {
                return this;
            }

            /// <summary>
            /// Steps to the next item in the current cell, or else moves on through lines and then
            /// columns, skipping empty cells. Current is valid only after a true return.
            /// </summary>
            public bool MoveNext()
            {
                while (x < structure.Count)
                {
                    while (z < structure[x].Count)
                    {
                        while (i < structure[x][z].Count - 1)
                        {
                            i++;
                            return true;
                        }
                        z++;
                        i = -1;
                    }
                    x++;
                    z = 0;
                }
                return false;
            }

            public void Reset()
            {
                x = 0;
                z = 0;
                i = -1;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }
        }
    }
}
