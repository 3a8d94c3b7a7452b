/*
 * Holds the settings for a check that a moment happens close to one of the selected plates.
 */
using System;

namespace Game
{
    [System.Serializable]
    public class MomentOccursOnPlateConditional : MomentConditionalCheck
    {
        /// <summary>
        /// Plates combine as bits; for example, Home|Third is 1|8, which equals 9.
        /// </summary>
        [Flags]
        public enum PlateMask
        {
            Home = 1 << 0,
            First = 1 << 1,
            Second = 1 << 2,
            Third = 1 << 3
        }

        /// <summary>
        /// Defaults to half a unit, the distance within which a plate counts as the moment's
        /// location.
        /// </summary>
        private float m_plateDistance = .5f;
        private PlateMask m_plateMask;

        public float PlateDistance
        {
            set
            {
                m_plateDistance = value;
            }
        }

        public PlateMask OnPlate
        {
            set
            {
                m_plateMask = value;
            }
        }
    }
}
