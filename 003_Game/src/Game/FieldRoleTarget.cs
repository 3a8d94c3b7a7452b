/*
 * Makes a Role an AI action target, admitting only Role objects for attachment and exposing the
 * Role and a target name.
 */
using System.Runtime.CompilerServices;
using SoaxAi;


namespace Game
{
    public class FieldRoleTarget : SoaxAi.ActionTarget
    {
        // Accessors
        public Role Role
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public override string TargetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        protected override bool ValidateAttachObject(object objectToAttach)
        {
            // Null and non-Role objects fail this test.
            return objectToAttach is Role;
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldRoleTarget()
        { }
    }
}
