/*
 * Keeps a data list of T where each single Add and each element of a registered sequence goes
 * through one path: it appends to the base list and, unless the element type counts as a
 * dictionary, refreshes mappings from the mix count. Insert, RemoveAt and Clear pass straight to
 * the base behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Data.List.Interfaces;

namespace Ixtarex.Engine.UI.Data.List
{
    public class ListsMixer<T> : DataListSource<T>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterList(object type, IEnumerable<T> list)
        {
            // Elements are appended one at a time in enumeration order, so each one triggers its
            // own mapping refresh.
            foreach (var element in list)
            {
                AddOrphan(element);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Add(T item)
        {
            AddOrphan(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert(int index, T item)
        {
            // Unlike Add, this does not refresh the mappings that AddOrphan updates.
            base.Insert(index, item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Clear()
        {
            base.Clear();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertInMix(object type, int index, int globalIndex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveFromMix(int globalIndex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddOrphan(T item)
        {
            base.Add(item);
            if (!DictionariesUsageRules.IsDictionary<T>())
            {
                UpdateMappings(mix.Count);
            }
        }
    }
}
