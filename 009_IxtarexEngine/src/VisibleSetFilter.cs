/*
 * Stores a PvsManager.Types selection that is written only through fast access under the token
 * types; VisibleSetDetector sets it to all types when it adds this filter.
 */
using Ixtarex.Aspects;
using Ixtarex.Util;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    [Component("Graphics/Visibility/Filter", false)]
    public class VisibleSetFilter : Component, IFastAccess
    {
        #region FastAccess
        private PvsManager.Types types;
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            {new FastTokenKey("types"),0},
        };
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FastAccessUtility.FastAccess(this, ref __FastAccessMap, token, level, value);
        }
        #endregion
    }
}
