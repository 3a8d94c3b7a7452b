/*
 * Holds one club environment entry: two GameObject references and a club short name, each behind a
 * setter-only property. CharacterMenuComponent keeps a list of these entries as
 * ClubEnvironmentObjects.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;
namespace Game
{
    public class ClubEnvironmentConfig
    {
        private GameObject gameObject;
        private GameObject bullPit;
        private string clubShortName;
        /// <summary>
        /// No getter is declared, so code outside this class cannot read these values back through
        /// the properties.
        /// </summary>
        public GameObject GameObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public GameObject BullPit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string ClubShortName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClubEnvironmentConfig()
        {
        }
    }
}
