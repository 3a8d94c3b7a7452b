using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using Jeeves;

using Ixtarex.Engine;

using SharedComponents.Interfaces;
using SharedComponents.Component;

using Ixtarex.Templates;
using System.Runtime.CompilerServices;

namespace Game
{
/////////////////////////////////////////////// 
[Serializable]
public partial class SimPlaneCollider
{
    public const string TRANSFORM_CATEGORY = "1. Transform Values";
    public const string ROTATION_EDIT_CATEGORY = "2. Editable Rotation Values";
    public const string SIZE_CATEGORY = "3. Size Values";
    public const string EDITOR_CATEGORY = "4. Editor";

    private float m_distanceFromOriginInverted = 0;
    private float m_distanceFromOrigin = 0;

    private bool m_verticalAligned = false;
    public Vector3 Normal      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set
        {
            // This stores the normal as given, without the negation that Up applies, and it does
            // not call Recalculate. DistanceFromOrigin stays stale until the next recalculation.
            m_normal = value.Normalized;
        }
    } // Normal

    private Vector3 m_position = null;
    [Category(TRANSFORM_CATEGORY)]
    public Vector3 Position      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        // Cloning keeps the plane independent of the caller's vector. A null position makes
        // Recalculate use a distance of 0.
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_position = null == value ? null : value.Clone(); Recalculate(); }
    } // Position

    private float m_rollDegrees = 0;
    [Category(ROTATION_EDIT_CATEGORY)]
    public float RollDegrees      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_rollDegrees = value; }
    } // Roll
    
    private float m_yawDegrees = 0;
    [Category(ROTATION_EDIT_CATEGORY)]
    public float YawDegrees      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_yawDegrees = value; Recalculate(); }
    } // Yaw

    [Category(ROTATION_EDIT_CATEGORY)]
    public bool VerticalAligned      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_verticalAligned = value; Recalculate(); }
    } // VerticalAligned

    public float DistanceFromOrigin      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_distanceFromOrigin; }
        // Keeps the negated copy in step. Set the distance only through this setter, never by
        // writing the field directly.
        [MethodImpl(MethodImplOptions.NoInlining)] protected set { m_distanceFromOrigin = value; m_distanceFromOriginInverted = -m_distanceFromOrigin; }
    } // DistanceFromOrigin

    private Vector3 m_normal = new Vector3();
    public Vector3 Up      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return -m_normal; }
        // Up and the stored normal always point opposite ways. The getter negates m_normal and the
        // setter stores the negated, normalized input.
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_normal = -value.Normalized; }     // Inverted up so it points more towards the screen
    } // Up

    private Vector3 m_right = new Vector3();
    public Vector3 Right      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_right; }
        [MethodImpl(MethodImplOptions.NoInlining)] protected set { m_right = value; }
    } // Right


    private string m_colliderName = null;
    [EditorOnly]
    [Browsable(false)]
    public string ColliderDisplayName      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_colliderName = value; }
    }// ColliderName


    // =====================
    // Debug Properties

    [EditorOnly]
    public bool DebugDisplayEditorRotation
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return false; }
    } // DebugEditorRotation

    #region Properties | Collider Thickness

    private readonly bool m_supportsThickness = false;

    #endregion


    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimPlaneCollider()
    {}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimPlaneCollider( Vector3 point, Vector3 normal, float rollDegrees = 0 )
    {
        // Unlike the Position setter, this keeps the caller's vector rather than a clone, so later
        // changes to that vector move the plane.
        m_position = point;
        Normal = normal;
        RollDegrees = rollDegrees;

        Recalculate();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Recalculate()
    {
        // The steps run in order: roll about Up, then yaw about the front axis (Up × Right), then
        // an optional realignment. Quaternions multiply right to left, so reordering them changes
        // the final orientation.
        var rotation = Quaternion.FromAxisAndAngleDegrees( Up, m_rollDegrees );
        if( m_yawDegrees != 0 )
        {
            // Compute Right for yaw rotation
            Vector3 front = Vector3.Cross( Up, m_right );
            rotation = Quaternion.FromAxisAndAngleDegrees( front, m_yawDegrees ) * rotation;
        }

        if( m_verticalAligned )
        {
            // Find total rotation from UP vector
            rotation = Quaternion.RotationFromUpTo( Vector3.Up, rotation * Vector3.Up ) * rotation;
        }

        // m_right is rotated in place. Each call applies the rotation on top of the result from
        // the previous call.
        m_right = (rotation * m_right).Normalized;

        if( m_position != null )
        {
            // Plane constant d = n·p. For example, a normal of (0,1,0) through (3,5,2) gives d =
            // 5.
            DistanceFromOrigin = m_normal.Dot( m_position );
        }
        else
        {
            DistanceFromOrigin = 0.0f;
        }
    } // Recalculate


    [MethodImpl(MethodImplOptions.NoInlining)]public void SetFromAxes( Vector3 front, Vector3 up )
    {
        Up = up;
        // Right = Up × front, normalized. If front is parallel to up, the cross product is zero
        // and normalizing it gives no usable axis. Neither property setter here calls Recalculate.
        Right = Vector3.Cross( Up, front ).Normalized;
    } 
} // SimPlaneCollider

/////////////////////////////////////////////// // SimPlaneCollider
[Serializable]
public class SimQuadCollider : SimPlaneCollider
{
    private float m_width = 0;
    [Category(SIZE_CATEGORY)]
    public float Width      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_width = value; }
    } // Width

    private float m_height = 0;
    [Category(SIZE_CATEGORY)]
    public float Height      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_height = value; }
    } // Height

    private bool m_snapBaseToFloor = false;
    [Category(EDITOR_CATEGORY)]
    [EditorOnly]
    public bool SnapBaseToFloor      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_snapBaseToFloor = value; }
    } // SnapBaseToFloor

    private bool m_jumpable = true;
    public bool Jumpable      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_jumpable = value; }
    } // Jumpable

    public float HalfWidth
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get;
    } // HalfWidth

    public float HalfHeight
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get;
    } // HalfHeight

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimQuadCollider()
    {}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimQuadCollider( Vector3 point, Vector3 normal, float rollDegrees = 0 )
    {
        Position = point;
        // Up stores the negation, so passing normal here gives the opposite orientation from the
        // base constructor's Normal = normal.
        Up = normal;
        RollDegrees = rollDegrees;
        Recalculate();
    }
} // SimQuadCollider
/////////////////////////////////////////////// // SimTargetCollider
[Serializable]
public class SimTargetCollider : SimPlaneCollider
{
    private List<float> m_zoneRadii = null;
    [Category(SIZE_CATEGORY)]
    public List<float> ZoneRadii      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_zoneRadii = value; }
    } // ZoneRadii

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimTargetCollider()
    {}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SimTargetCollider( Vector3 point, Vector3 normal, List<float> zoneRadii, float rollDegrees = 0 )
    {
        Position = point;
        Up = normal;
        RollDegrees = rollDegrees;
        // The list is stored by reference, so later edits by the caller change the zones.
        ZoneRadii = zoneRadii;
        Recalculate();
    }
} // SimTargetCollider

[Serializable]
public class BallDataState
{
    // ============================
    // MEMBERS
    public SharedObjectId ballId = new SharedObjectId( (long) SharedObjectId.eTag.NONE, 0 );
    public bool bonusBall = false;

    // ============================
    // CONSTRUCTOR(S)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BallDataState()
    {
    } // BallDataState

    [MethodImpl(MethodImplOptions.NoInlining)]
    public BallDataState( BallDataState stateToCopy )
    {
        this.ballId = stateToCopy.ballId;
        this.bonusBall = stateToCopy.bonusBall;
    } // BallDataState


} // class BallDataState


/////////////////////////////////////////////// // BallDataState
[Serializable]
public class GameRoundSnapshot
{
    // ============================
    // MEMBERS
    public uint stateHash = 0;

    // ============================

    public MatchDataState matchData = new MatchDataState();
    public FieldDataState fieldData = new FieldDataState();

    public BallDataState[] ballsData = null;

    public TeamDataState homeTeamData = new TeamDataState();
    public TeamDataState awayTeamData = new TeamDataState();

    public SimAthleteDataState[] homeTeamAthletesData = null;
    public SimAthleteDataState[] awayTeamAthletesData = null;

    public OFRState ofrState = new OFRState();
    public OFRState clientOfrState = new OFRState();

    // ============================
    // CONSTRUCTOR(S)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameRoundSnapshot()
    {
    } // GameRoundSnapshot

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameRoundSnapshot( GameRoundSnapshot other )
    {
        this.stateHash = other.stateHash;

        // Match, field, ball, athlete and OFR state get new instances, so changing them on the
        // copy does not touch the source.
        this.matchData = new MatchDataState( other.matchData );
        this.fieldData = new FieldDataState( other.fieldData );

        // Precondition: ballsData and both athlete arrays on the source must be non-null. A
        // default-constructed snapshot leaves them null, and copying it throws
        // NullReferenceException.
        this.ballsData = new BallDataState[other.ballsData.Length];
        for (int i = 0; i < other.ballsData.Length; i++)
        {
            this.ballsData[i] = new BallDataState( other.ballsData[i] );
        }

        this.homeTeamData = other.homeTeamData;
        this.awayTeamData = other.awayTeamData;

        this.homeTeamAthletesData = new SimAthleteDataState[other.homeTeamAthletesData.Length];
        for (int i = 0; i < other.homeTeamAthletesData.Length; i++)
        {
            this.homeTeamAthletesData[i] = new SimAthleteDataState( other.homeTeamAthletesData[i] );
        }

        this.awayTeamAthletesData = new SimAthleteDataState[other.awayTeamAthletesData.Length];
        for (int i = 0; i < other.awayTeamAthletesData.Length; i++)
        {
            this.awayTeamAthletesData[i] = new SimAthleteDataState( other.awayTeamAthletesData[i] );
        }

        this.ofrState = new OFRState( other.ofrState );
        this.clientOfrState = new OFRState( other.clientOfrState );
    } // GameRoundSnapshot

    private static Crc32 s_crcGenerator = new Crc32();
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameRoundSnapshot( DB.Database database, DB.GameMode gameMode )
    {
        DB.TournamentData matchup = null;
        if( gameMode.home.place != null )
        {
            matchup = database.theRoundData.GetMatch( gameMode.home.place.Name );
        }
        if (matchup == null)
        {
            // Didn't find the matchup, so the data is incorrect. Let's just assign timeToBase, timeToBatter then.
            matchup = database.theRoundData.matches[0];
            this.homeTeamData.base_Id = matchup.teamAst.base_id;
            this.homeTeamData.base_Level = matchup.teamAst.base_level;
            this.homeTeamData.gloves_Id = matchup.away.teamAst.gloves_id;
            this.homeTeamData.gloves_Level = matchup.away.teamAst.gloves_level;

            this.awayTeamData.base_Id = matchup.teamHome.base_id;
            this.awayTeamData.base_Level = matchup.teamHome.base_level;

            Random rng = new Random();
            // One random index per team picks both timers, so the time to base and the time to the
            // next batter stay paired. The next-batter table must be at least as long as the
            // to-base table.
            int selectedTime = rng.Next( 0, DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_BASE.Length );
            this.homeTeamData.timeToBase = DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_BASE[selectedTime];
            this.homeTeamData.timeToBatter = DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_NEXT_BATTER[selectedTime];

            selectedTime = rng.Next( 0, DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_BASE.Length );
            this.awayTeamData.timeToBase = DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_BASE[selectedTime];
            this.awayTeamData.timeToBatter = DB.GameParameters.BaseballConstants.BATTER_TIMERS_TO_NEXT_BATTER[selectedTime];
        }
    } // GameRoundSnapshot
} // class GameRoundSnapshot

/////////////////////////////////////////////// // FieldDataState
[Serializable]
public class FieldDataState
{
    public DB.Stadium.ID field = DB.Stadium.ID.ID_04_MBJ;

    public string fieldName = string.Empty;
    public SharedObjectId fieldId = new SharedObjectId( (long) SharedObjectId.eTag.NONE, 0 );
    public SharedObjectId[] plateIds = null;


    // ============================

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FieldDataState()
    {
    } // FieldDataState

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FieldDataState( FieldDataState stateToClone )
    {
        this.field = stateToClone.field;
        this.fieldName = stateToClone.fieldName;
        this.fieldId = stateToClone.fieldId;

        // plateIds must be non-null on the source. The new array means replacing an entry in the
        // copy leaves the source unchanged.
        this.plateIds = new SharedObjectId[stateToClone.plateIds.Length];
        for (int i = 0; i < stateToClone.plateIds.Length; i++)
        {
            this.plateIds[i] = stateToClone.plateIds[i];
        }
    }
} // class FieldDataState

/////////////////////////////////////////////// // FieldDataState
public class HitTargetDataState
{
    public SharedObjectId hitTargetId = new SharedObjectId();
    public HitTargetType hitTargetType = HitTargetType.Normal;

    public List<float> zoneRadii = new List<float>();
    public List<int> zonePoints = new List<int>();

    // ============================

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HitTargetDataState()
    {
    } // HitTargetDataState

    [MethodImpl(MethodImplOptions.NoInlining)]
    public HitTargetDataState( HitTargetDataState stateToCopy )
    {
        this.hitTargetId = stateToCopy.hitTargetId;
        this.hitTargetType = stateToCopy.hitTargetType;
        // Both zone lists are shared with the source, not copied. Editing a list through one state
        // shows in the other.
        this.zoneRadii = stateToCopy.zoneRadii;
        this.zonePoints = stateToCopy.zonePoints;
    }

    public enum HitTargetType
    {
        Normal,
        Super
    }
} // class HitTargetDataState

/////////////////////////////////////////////// // HitTargetDataState

/////////////////////////////////////////////// // MatchDataState
[Serializable]
public class PitchAndBatResult
{
    public GameEventMessage pitchEvent = null;
    public GameEventMessage swingEvent = null;
    public GameEventMessage hitEvent = null;
    public GameEventMessage missEvent = null;

    // ============================

    public BaseballEventArgs.BallPitchArgs PitchArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    public BaseballEventArgs.BatSwingArgs SwingArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    public BaseballEventArgs.BallHitArgs HitArgs
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    // =====================
    // CONSTRUCTORS

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PitchAndBatResult()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PitchAndBatResult( PitchAndBatResult resultToClone )
    {
        if (resultToClone.pitchEvent != null)
        {
            // Events are cloned one by one, and a null event stays null on the copy.
            this.pitchEvent = (GameEventMessage) resultToClone.pitchEvent.Clone();
        }
        if (resultToClone.swingEvent != null)
        {
            this.swingEvent = (GameEventMessage) resultToClone.swingEvent.Clone();
        }
        if (resultToClone.hitEvent != null)
        {
            this.hitEvent = (GameEventMessage) resultToClone.hitEvent.Clone();
        }
        if (resultToClone.missEvent != null)
        {
            this.missEvent = (GameEventMessage) resultToClone.missEvent.Clone();
        }
    }

    // =====================
    // METHODS

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reset()
    {
        // Only the four event references are cleared.
        this.pitchEvent = null;
        this.swingEvent = null;
        this.hitEvent = null;
        this.missEvent = null;
    } // Reset

} // class PitchAndBatResult
}//Game
