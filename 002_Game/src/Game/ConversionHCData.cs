/*
 * Converts a soft-currency amount to a hard-currency cost by linear interpolation between table
 * rows, each pairing a Base amount with a Cost. As rows are added, the collection keeps the
 * largest Cost and Base seen, and Clear resets both. GetComputedValue asks GetBoundsForBase for
 * the nearest rows around the input and interpolates between them. Below the lowest row it returns
 * 0, and above the highest row it returns the maximum Cost.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;

namespace Game
{
    public class ConversionHCData : GenericElement<string>
    {
        [ColumnName("Index")]
        public string Id { get; set; }
        public int Base { get; set; }
        [ColumnName("Hard Currency Cost")]
        public int Cost { get; set; }
    }

    public class ConversionHCDataCollection : CaseInsensitiveTable<ConversionHCData>
    {
        /// <summary>
        /// Both running maxima start at 0, so a negative Cost or Base never becomes the maximum.
        /// </summary>
        int maxCost = 0;
        int maxBase = 0;

        public override void AddElement(object element)
        {
            base.AddElement(element);

            ConversionHCData data = element as ConversionHCData;
            if(data.Cost > maxCost)
            {
                maxCost = data.Cost;
            }
            if(data.Base > maxBase)
            {
                maxBase = data.Base;
            }
        }

        public override void Clear()
        {
            base.Clear();
            maxCost = 0;
            maxBase = 0;
        }

        /// <summary>
        /// Example with rows (Base 100, Cost 5) and (Base 200, Cost 10): an input of 140 gives
        /// slope 0.05 and step 40, so the result is 5 + 2 = 7. An input equal to a row's Base picks
        /// that row as the lower bound with step 0, so it returns that row's Cost exactly.
        /// </summary>
        public float GetComputedValue(double baseValue)
        {
            List<ConversionHCData> boundaries = GetBoundsForBase(baseValue);
            if (boundaries != null && boundaries.Count == 2)
            {
                if(boundaries[0]==null)
                {
                    return 0.0f;
                }
                else if(boundaries[1]==null)
                {
                    // Above the highest Base this returns the largest Cost in the table, which
                    // need not be the Cost of the row with the highest Base.
                    return GetMaxCost();
                }

                float slope = ((float)boundaries[1].Cost - (float)boundaries[0].Cost) / ((float)boundaries[1].Base - (float)boundaries[0].Base);
                double biseStep = (baseValue - boundaries[0].Base);
                double hardResult = biseStep * slope;
                // Math.Round rounds halves to even by default, so 7.5 becomes 8 and 6.5 becomes 6;
                // results below 1 become 0.
                int result = (int)Math.Round(boundaries[0].Cost + hardResult);

                return result < 1 ? 0 : result;
            }

            return 0.0f;
        }

        public int GetMaxBase()
        {
            return maxBase;
        }

        public int GetMaxCost()
        {
            return maxCost;
        }

        /// <summary>
        /// Makes one pass over all keys. The lower row is the largest Base at or below the input,
        /// and on ties the first key seen is kept. The upper row is the smallest Base strictly
        /// above the input. Returns null when neither is found, as with an empty table.
        /// </summary>
        List<ConversionHCData> GetBoundsForBase(double baseValue)
        {
            int lowerBound = -1;
            int upperBound = int.MaxValue;
            string lowerKey = null;
            string upperKey = null;
            foreach (string key in this.Table.Keys)
            {
                if (this.Table[key].Base <= baseValue && this.Table[key].Base > lowerBound)
                {
                    lowerBound = this.Table[key].Base;
                    lowerKey = key;
                }
                if (this.Table[key].Base > baseValue && this.Table[key].Base < upperBound)
                {
                    upperBound = this.Table[key].Base;
                    upperKey = key;
                }
            }

            if (lowerKey == null && upperKey == null)
            {
                return null;
            }

            List<ConversionHCData> result = new List<ConversionHCData>();
            result.Add(lowerKey != null ? this[lowerKey] : null);
            result.Add(upperKey != null ? this[upperKey] : null);
            return result;
        }
    }
}
