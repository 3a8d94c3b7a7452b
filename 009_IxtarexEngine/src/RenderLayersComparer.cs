/*
 * Compares int arrays by content, for use as dictionary or set keys: two nulls are equal, a single
 * null is not, and otherwise lengths and every element must match in order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Ixtarex.Collections;

namespace Ixtarex.Engine
{
    public class RenderLayersComparer : IEqualityComparer<int[]>
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RenderLayersComparer()
        {
        }

        public bool Equals(int[] list1, int[] list2)
        {
            if (list1 == null && list2 == null)
               return true;
            
            if (list1 == null || list2 == null)
                return false;
                
            if (list1.Length != list2.Length)
                return false;
                
            for (int i = 0; i < list1.Length; ++i)
            {
                if (list1[i] != list2[i])
                    return false;
            }
            
            return true;
        }
        
        public int GetHashCode(int[] list)
        {
            // The hash is the element sum, which wraps on overflow in the default unchecked
            // context. Equal arrays get equal sums, and {1,2} and {2,1} both give 3 while Equals
            // still tells them apart.
            int rez = 0;
            for (int i = 0; i < list.Length; ++i)
                rez += list[i];
               
            return rez;
        }
	}
}
