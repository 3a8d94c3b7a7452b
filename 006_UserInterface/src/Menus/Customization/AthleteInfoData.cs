/*
 * A plain partial struct bundling athlete display fields: localized ids, a tier frame string, a
 * position, a bool hand flag, salary, and average and maximum stars.
 */
using DB;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace UserInterface.Menus.Customization {
    public partial struct AthleteInfoData {
        public LocId athleteName;
        public string tierFrame;
        public LocId tierName;
        public LocId archetype;
        public LocId pitchStyle;
        public FieldPositions position;
        public bool hand;
        public int salary;
        public float averageStars;
        public int maxStars;
    }
}
