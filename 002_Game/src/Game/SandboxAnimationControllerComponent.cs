/*
 * Declares a sandbox animation component with an athlete speed, an animator reference, a
 * name-to-int variable map and a global time scale. Four typed setters cover bool, int, uint and
 * float variables. The speed and time scale arrive through write-only properties.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    [KeepInHeadlessMode(false)]
    [Component("Game/Animations/SandboxAnimationControllerComponent", false)]
    public class SandboxAnimationControllerComponent : Component
    {
        private float m_athleteSpeed;

        /// <summary>
        /// Range(-1.0f, 1.0f) only guides editors and does not stop code from assigning values
        /// outside that range.
        /// </summary>
        [VisitableProperty(Token = 33372, Level = 8)]
        [Range(-1.0f, 1.0f)]
        public float AthleteSpeed
        {
            [VisitableMethod(Token = 33371, Level = 8)]
            set
            {
            }
        }

        [VisitableMethod(Token = 33375, Level = 8)]
        public override void OnStart()
        {

        }

        [VisitableMethod(Token = 33376, Level = 8)]
        public override void OnStop()
        {
        }

        [VisitableMethod(Token = 33377, Level = 8)]
        public override void OnUpdate()
        {
        }
        /// <summary>
        /// Explicitly null; the Animator property below is a get-only auto-property with its own
        /// storage, not this field.
        /// </summary>
        private AnimatorComponent m_animator = null;


        [VisitableProperty(Token = 33379, Level = 8)]
        public AnimatorComponent Animator
        {
            [VisitableMethod(Token = 33378, Level = 8)] get;
        }

        /// <summary>
        /// Fewer typed setters than AnimationControllerComponent: only bool, int, uint and float.
        /// </summary>
        [VisitableMethod(Token = 33380, Level = 8)]
        public void SetBoolVariable(string name, bool value)
        {
        }

        [VisitableMethod(Token = 33381, Level = 8)]
        public void SetIntVariable(string name, int value)
        {
        }

        [VisitableMethod(Token = 33382, Level = 8)]
        public void SetUIntVariable(string name, uint value)
        {
        }

        [VisitableMethod(Token = 33383, Level = 8)]
        public void SetFloatVariable(string name, float value)
        {
        }

        /// <summary>
        /// Name-to-int map matching the one in AnimationControllerComponent; Add throws on a
        /// repeated key, while the indexer overwrites it.
        /// </summary>
        private Dictionary<string, int> m_variables = new Dictionary<string, int>();
       
        /// <summary>
        /// Write-only, so it cannot be read back through this property.
        /// </summary>
        [VisitableProperty(Token = 33386, Level = 8)]
        public float GlobalTimeScale
        {
            [VisitableMethod(Token = 33384, Level = 8)]
            set
            {
            }
        }
    }
}
