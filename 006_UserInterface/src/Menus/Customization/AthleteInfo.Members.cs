/*
 * Adds static GetDefaultPositionFromList to AthleteInfo; it takes athlete list data and a filter
 * and returns a FieldPositions value.
 */
using DB;

namespace UserInterface.Menus.Customization
{
    partial class AthleteInfo
    {
        public static FieldPositions GetDefaultPositionFromList(AthleteListElementData[] value0, object filter)
        {
            return default;
        }
    }
}
