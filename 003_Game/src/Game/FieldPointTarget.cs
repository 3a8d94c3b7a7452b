/*
 * Makes a fixed field position usable as an AI action target: only a Vector3 may be attached, and
 * SetupFieldPointTarget takes a name together with that position.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using SoaxAi;


namespace Game
{
    public class FieldPointTarget : ActionTarget
    {
        // Constants
        public const string FIELD_POINT_TARGET_SUFFIX = "_FieldPoint";

        // Variables
        private string m_name;

        // Accessors
        public override string TargetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupFieldPointTarget(string name, Vector3 position)
        { }

        protected override bool ValidateAttachObject(object objectToAttach)
        {
            // Anything that is not a Vector3, null included, is refused.
            return objectToAttach is Vector3;
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldPointTarget()
        { }
    }
}
