/*
 * Configuration entry for one environment object in CharacterMenuComponent.EnvironmentObjects. It
 * holds a GameObject, an optional child name, a rotate-with-character flag, the list of menu
 * sections it is enabled in and an optional club name. All five properties are setter-only.
 */
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UserInterface;
namespace Game
{
    public class EnvironmentConfig
    {
        private GameObject gameObject;
        private string optionalChildName;
        /// <summary>
        /// As a bool, it starts false when nothing assigns it.
        /// </summary>
        private bool rotateWithCharacter;
        /// <summary>
        /// Starts null, because the constructor assigns nothing, so code using this list has to
        /// handle null as well as an empty list.
        /// </summary>
        private List<MenuSection> enabledInSections;
        private string optionalClubName;
        public GameObject GameObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string OptionalChildName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool RotateWithCharacter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public List<MenuSection> EnabledInSections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public string OptionalClubName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnvironmentConfig()
        {
        }
    }
}
