/*
 * Takes a FastTokenKey-to-int map by ref with a token, level and value, as SubstitutionButton's
 * helpers do.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.HUD
{
    public class IFastAccessHelper
    {
        public static void SetFastValue(ref Dictionary<FastTokenKey, int> __FastAccessMap, int token, int level, object valueValue)
        {
        }
    }
}
