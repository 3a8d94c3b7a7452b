using System;
using System.Collections.Generic;
using System.ComponentModel;

using Component = Ixtarex.Engine.Component;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Templates;
using System.Runtime.CompilerServices;

namespace Game
{

public partial class RoleConfig : Component, IFastAccess
{
    /// <summary>The woven tokens of the members set through IFastAccess.</summary>
    private enum FastToken { RoleDefinitions }

    /// <summary>
    /// This string matches the class name, so renaming RoleConfig without changing it leaves the
    /// two out of step.
    /// </summary>
    public const string ROLE_INFO_COMPONENT_NAME = "RoleConfig";
    public const string ROLE_INFO_FIELD_OVERRIDE_NAME = "FieldOverride";
    /// <summary>
    /// Negative marker for "no stance percentage".
    /// </summary>
    public const float INVALID_STANCE_PERCENTAGE = -1.0f;

    [Serializable]
    public class RoleInfo
    {
        /// <summary>
        /// Default for the depth and angle limits below. A limit still holding this value counts as
        /// not set.
        /// </summary>
        public const float NO_RESTRICTION = -1000.0f;
        /// <summary>
        /// A separate marker from NO_RESTRICTION. Don't merge the two constants, because they are
        /// compared for different purposes.
        /// </summary>
        public const float ROLE_RESTRICTION_CHECK = -180.0f; // Check for -180 in order to account for the user restriction, DB input for this has the restriction removed so should not have -180

        private Role m_roleType = Role.INVALID;
        public Role RoleType      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_roleType; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_roleType = value; } }     // RoleType

        private Handedness m_handedness = Handedness.NONE;
        public Handedness Handedness      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_handedness; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_handedness = value; } }     // Handedness

        /// <summary>
        /// These role sets overlap. PITCHER is in both InFielderRoles and UtilityRoles, so a role
        /// can pass more than one membership test. UtilityRoles also holds BATSMAN_NO_BAT and
        /// leaves out CATCHER, so it is not the union of the fielder sets.
        /// </summary>
        public static readonly HashSet<Role> OffFieldRoles  = new HashSet<Role>()   { Role.UMPIRE_BACK_PLATE, Role.UMPIRE_FIRST_BASE, Role.UMPIRE_SECOND_BASE, Role.UMPIRE_THIRD_BASE,
                                                                                      Role.COACH_FIRST_BASE, Role.COACH_THIRD_BASE, Role.COACH_BULLPEN, Role.STADIUM_MANAGER };
        public static readonly HashSet<Role> InFielderRoles = new HashSet<Role>()   { Role.PITCHER,     Role.CATCHER,     Role.FIRST_BASE_MAN, Role.SECOND_BASE_MAN, Role.THIRD_BASE_MAN, Role.SHORT_STOP }; 
        public static readonly HashSet<Role> OutFielderRoles = new HashSet<Role>()  { Role.LEFT_FIELDER, Role.CENTER_FIELDER, Role.RIGHT_FIELDER };
        /// <summary>
        /// Shared static sets: a change made at runtime affects every RoleInfo and every
        /// RoleConfig.
        /// </summary>
        public static readonly HashSet<Role> UtilityRoles = new HashSet<Role>()     { Role.PITCHER, Role.RIGHT_FIELDER, Role.CENTER_FIELDER, Role.LEFT_FIELDER, Role.THIRD_BASE_MAN, Role.SHORT_STOP, Role.SECOND_BASE_MAN, Role.FIRST_BASE_MAN,
                                                                                      Role.BATSMAN_NO_BAT};

        /// <summary>
        /// New roles start with the PERPENDICULAR strategy unless data overrides it.
        /// </summary>
        private DB.FieldingStrategy m_fieldingStrategy = DB.FieldingStrategy.PERPENDICULAR;
        public DB.FieldingStrategy FieldingStrategy      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_fieldingStrategy; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_fieldingStrategy = value; } }     // FieldingStrategy

        private Vector3 m_rolePosition = new Vector3();
        public Vector3 RolePosition      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_rolePosition; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_rolePosition = value; } }     // RolePosition

        /// <summary>
        /// Starts unrestricted. Loaded data must overwrite it for a depth limit to apply.
        /// </summary>
        private float m_fieldingDepthMax = NO_RESTRICTION;
        public float FieldingDepthMax      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_fieldingDepthMax; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_fieldingDepthMax = value; } }     // FieldingDepthMax

        public float FieldingDepthMaxSquared
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }     // FieldingDepthMaxSquared

        /// <summary>
        /// Both angle limits start at NO_RESTRICTION, so each one can be left open on its own.
        /// </summary>
        private float m_fieldingAngleMax = NO_RESTRICTION;
        public float FieldingAngleMax      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_fieldingAngleMax; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_fieldingAngleMax = value; } }     // FieldingAngleMax

        private float m_fieldingAngleMin = NO_RESTRICTION;
        public float FieldingAngleMin      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_fieldingAngleMin; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_fieldingAngleMin = value; } }     // FieldingAngleMin

        public bool IsUsingFieldingDepthMax
        { [MethodImpl(MethodImplOptions.NoInlining)] get; }     // IsUsingFieldingDepthMax

        public bool IsUsingFieldingAngleMax
        { [MethodImpl(MethodImplOptions.NoInlining)] get; }     // IsUsingFieldingAngleMax

        public bool IsUsingFieldingAngleMin
        { [MethodImpl(MethodImplOptions.NoInlining)] get; }     // IsUsingFieldingAngleMin

        private List<string> m_additionalAiActionList = new List<string>();
        public List<string> AdditionalAiActions      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_additionalAiActionList; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_additionalAiActionList = value; } }     // AdditionalAiActions

        private List<string> m_forbiddenAiActionList = new List<string>();
        public List<string> ForbiddenAiActions      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_forbiddenAiActionList; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_forbiddenAiActionList = value; } }     // ForbiddenAiActions


        private Ixtarex.Engine.Angle m_stanceDirectionAngle;
        public Ixtarex.Engine.Angle StanceDirectionAngle      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_stanceDirectionAngle; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_stanceDirectionAngle = value; } }     // StanceDirectionAngle

        private float m_startStanceOffsetDistance = 0.0f;
        public float StartStanceOffsetDistance      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_startStanceOffsetDistance; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_startStanceOffsetDistance = value; } }     // StartStanceOffsetDistance

        private float m_endStanceOffsetDistance = 0.0f;
        public float EndStanceOffsetDistance      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_endStanceOffsetDistance; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_endStanceOffsetDistance = value; } }     // EndStanceOffsetDistance

        public float StartingStanceOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }     // StartingStanceOffset

        public bool IsUserMovableRole
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }     // IsUserMovableRole 

    } // RoleInfo

    #region Member Variables
    private List<RoleInfo> m_roleDefinitionsData = new List<RoleInfo>();

    private static Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion

    #region Member Properties

    public List<RoleInfo> RoleDefinitions       // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_roleDefinitionsData; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_roleDefinitionsData = value; }
    } // RoleDefinitions

    #endregion

    #region Component Override Functions

    [MethodImpl(MethodImplOptions.NoInlining)] public override void OnPostStart() {}

    #endregion

    #region Fast Access

    /// <summary>
    /// Only the RoleDefinitions token is handled, and other tokens are ignored. The value must be a
    /// List&lt;RoleInfo&gt;, otherwise the cast throws InvalidCastException. The level argument is
    /// not used.
    /// </summary>
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        switch ((FastToken)token)
        {
            case FastToken.RoleDefinitions:
                {
                    // This replaces the list reference, so any caller holding the old list keeps
                    // the old contents.
                    this.RoleDefinitions = (System.Collections.Generic.List<global::Game.RoleConfig.RoleInfo>)value;
                }
                return;
        }
    }

    #endregion

}// RoleConfig


}//Game
