#if !EXCLUDE_PITCH_DEFINITIONS

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using SharedComponents.Component;

using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Templates;
using System.Runtime.CompilerServices;

namespace Game
{
[Serializable]
public class PitchInfo
{
    private DB.PitchTypes m_pitch = DB.PitchTypes.NONE;
    public DB.PitchTypes Pitch      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_pitch; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitch = value; }
    } // Pitch

    private DB.PitchThrowStyle m_throwStyle = DB.PitchThrowStyle.NONE;
    public DB.PitchThrowStyle ThrowStyle      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_throwStyle; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_throwStyle = value; }
    } // ThrowStyle

    private List<RightHandedPitchInfo> m_rightHandedPitchInfo = new List<RightHandedPitchInfo>();
    public List<RightHandedPitchInfo> RightHandedPitchInfo      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_rightHandedPitchInfo; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_rightHandedPitchInfo = value; }
    } // RightHandedPitchInfo

    [Browsable(false)]
    [TemplateIgnore(false)]
    public Dictionary<DB.PitchThrowStyle, BezierCurve> RightHandedSplines
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get; set;
    } // RightHandedSplines

    [Browsable(false)]
    [TemplateIgnore(true)]
    public Dictionary<DB.PitchThrowStyle, BezierCurve> LeftHandedSplines
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get; set;
    } // LeftHandedSplines

    private int m_weighting = 0;
    public int Weighting      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_weighting; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_weighting = value; }
    } // Weighting

    private Vector3 m_angularMomentum = new Vector3();
    public Vector3 AngularMomentum      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_angularMomentum; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_angularMomentum = value; } }     // AngularMomentum

    private float m_degreesPerSecond = (DB.Config.BaseballConstants.DEFAULT_NUM_ROTATIONS_PER_SECOND * Ixtarex.Engine.Constants.DEGREES_IN_CIRCLE);
    public float DegreesPerSecond      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_degreesPerSecond; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_degreesPerSecond = value; }
    } // DegreesPerSecond

} // class PitchInfo

public class RightHandedPitchInfo
{
    private DB.PitchThrowStyle m_pitchThrowStyle = DB.PitchThrowStyle.NONE;
    public DB.PitchThrowStyle PitchThrowStyle      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_pitchThrowStyle; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitchThrowStyle = value; }
    } // PitchThrowStyle

    private BezierCurve m_bezierCurve = null;
    public BezierCurve BezierCurve      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_bezierCurve; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_bezierCurve = value; }
    } // BezierCurve
};

public class PitchStyleReleaseInfo
{

    private DB.PitchThrowStyle m_pitchThrowStyle = DB.PitchThrowStyle.NONE;
    public DB.PitchThrowStyle PitchThrowStyle      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_pitchThrowStyle; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitchThrowStyle = value; }
    } // PitchThrowStyle

    private Vector3 m_releasePoint = new Vector3();
    public Vector3 ReleasePoint      // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_releasePoint; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_releasePoint = value; }
    } // ReleasePoint

    private float m_releaseProgress = 0;
    public float ReleaseProgress            // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_releaseProgress; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_releaseProgress = value; }
    } // ReleaseProgress

    private float m_durationScalar = 0;
    public float DurationScalar            // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_durationScalar; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_durationScalar = value; }
    } // DurationScalar
}

public partial class PitchDefinitions : Component, IFastAccess
{
    /// <summary>The woven tokens of the members set through IFastAccess.</summary>
    private enum FastToken { m_pitches, PitchStyleReleasePoints, NumOfDistributedPoints }

    public const string RIGHT_HANDED_SPLINE_PREFIX = "RH_";
    public const string LEFT_HANDED_SPLINE_PREFIX = "LH_";

    public List<PitchInfo> m_pitches // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_pitchesData; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitchesData = value; }
    }

    public List<PitchStyleReleaseInfo> PitchStyleReleasePoints  // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_pitchStyleReleasePoints; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_pitchStyleReleasePoints = value; }
    } // PitchStyleReleaseInfo

    public int NumOfDistributedPoints       // Props are not serialized, so we are expected to remember to serialize both Props and Members.
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return m_numPointsToDistribute; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { m_numPointsToDistribute = value; }
    } // NumOfDistributedPoints



    #region Member Variables
    private List<PitchInfo> m_pitchesData = new List<PitchInfo>();
    private List<PitchStyleReleaseInfo> m_pitchStyleReleasePoints = new List<PitchStyleReleaseInfo>();
    private int m_numPointsToDistribute = 1;
    private Dictionary<DB.PitchTypes, DB.Pitche> m_pitchDataByTypeMap = new Dictionary<DB.PitchTypes, DB.Pitche>();
    #endregion

    #region Component Override Functions

    [MethodImpl(MethodImplOptions.NoInlining)] public override void OnStart() {}
    [MethodImpl(MethodImplOptions.NoInlining)] public override void OnStop() {}

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnMatchConfigured( GameEvent gameEvent, SharedObjectId sender, GameEventArgs args ) 
    {
        m_pitchesData.Clear();
        m_pitchStyleReleasePoints.Clear();
        m_pitchDataByTypeMap.Clear();

        DB.Database database = DB.Database.Instance;

        // data table for pitches
        DB.PitchData pitchData = database.theGamePlay.pitchData;
        if (pitchData != null)
        {
            // copy tuning values from data table
            if (pitchData.pitches != null)
            {
                this.m_numPointsToDistribute = pitchData.numPointsToDistribute;
                foreach (DB.Pitche pitch in pitchData.pitches)
                {
                    // pitches
                    PitchInfo pitchInfo = new PitchInfo();

                    pitchInfo.Pitch = pitch.pitchType;

                    if( m_pitchDataByTypeMap.ContainsKey( pitch.pitchType ) == false )
                    {
                        m_pitchDataByTypeMap.Add( pitch.pitchType, pitch );
                    }

                    // populate bezier curves
                    pitchInfo.RightHandedSplines = new Dictionary<DB.PitchThrowStyle, BezierCurve>();
                    pitchInfo.LeftHandedSplines = new Dictionary<DB.PitchThrowStyle, BezierCurve>();
                    foreach( DB.PitchThrowStyle pitchThrowStyle in pitch.throwStyles )
                    {
                        switch (pitchThrowStyle)
                        {
                            case DB.PitchThrowStyle.ALTERNATE_FASTBALL:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.ALTERNATE_FASTBALL, new BezierCurve(new Vector3(-152.0f, 143.0f, -1865), new Vector3(-46.1f, 120.2f, -1710.7f), new Vector3(-14.3f, 135.4f, 8.2f), new Vector3(-0.5f, 143.0f, 0.5f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.ALTERNATE_FASTBALL, new BezierCurve(new Vector3(152.0f, 143.0f, -1865f), new Vector3(46.1f, 120.2f, -1710.7f), new Vector3(14.3f, 135.4f, 8.2f), new Vector3(0.5f, 143.0f, 0.5f)));
                                break;

                            case DB.PitchThrowStyle.READY_FASTBALL:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.READY_FASTBALL, new BezierCurve(new Vector3(-143.5f, 96.2f, -1857.3f), new Vector3(-44, 88.7f, -1707), new Vector3(-21.3f, 95.7f, -106.8f), new Vector3(-20.6f, 96.6f, 8.4f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.READY_FASTBALL, new BezierCurve(new Vector3(143.5f, 96.2f, -1857.3f), new Vector3(44, 88.7f, -1707), new Vector3(21.3f, 95.7f, -106.8f), new Vector3(20.6f, 96.6f, 8.4f)));
                                break;

                            case DB.PitchThrowStyle.SLOW:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.SLOW, new BezierCurve(new Vector3(-136.2f, 117.9f, -1855.5f), new Vector3(-38.3f, 127.2f, -796), new Vector3(-17, 142, 100), new Vector3(-15.4f, 140.7f, 8)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.SLOW, new BezierCurve(new Vector3(136.2f, 117.9f, -1855.5f), new Vector3(38.3f, 127.2f, -796), new Vector3(17, 142, 100), new Vector3(15.4f, 140.7f, 8)));
                                break;

                            case DB.PitchThrowStyle.FIGURE_8:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.FIGURE_8, new BezierCurve(new Vector3(-156, 114.9f, -1860.2f), new Vector3(-44.4f, 129.1f, -1563), new Vector3(0.7f, 45.1f, 268), new Vector3(19, 123.1f, 8)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.FIGURE_8, new BezierCurve(new Vector3(156, 114.9f, -1860.2f), new Vector3(44.4f, 129.1f, -1563), new Vector3(-0.7f, 45.1f, 268), new Vector3(-19, 123.1f, 8)));
                                break;

                            case DB.PitchThrowStyle.ONE_FINGER_DOO_WOP:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.ONE_FINGER_DOO_WOP, new BezierCurve(new Vector3(-137.8f, 67.4f, -1845.7f), new Vector3(-48.9f, 94.1f, -1400), new Vector3(5.9f, 96.8f, 450f), new Vector3(-0.5f, 91.8f, 0.5f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.ONE_FINGER_DOO_WOP, new BezierCurve(new Vector3(137.8f, 67.4f, -1845.7f), new Vector3(48.9f, 94.1f, -1700.6f), new Vector3(-5.9f, 96.8f, 450f), new Vector3(0.5f, 91.8f, 0.5f)));
                                break;

                            case DB.PitchThrowStyle.SINKER:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.SINKER, new BezierCurve(new Vector3(-151.2f, 125.4f, -1875.3f), new Vector3(-52.1f, 117.5f, -1211.4f), new Vector3(-18.1f, 116.7f, 0.1f), new Vector3(-1.2f, 150.2f, 8f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.SINKER, new BezierCurve(new Vector3(151.2f, 125.4f, -1875.3f), new Vector3(52.1f, 117.5f, -1211.4f), new Vector3(18.1f, 116.7f, 0.1f), new Vector3(1.2f, 150.2f, 8f)));
                                break;

                            case DB.PitchThrowStyle.SLIDER:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.SLIDER, new BezierCurve(new Vector3(-151.1f, 71.2f, -1840.7f), new Vector3(-51.4f, 88.3f, -1565.9f), new Vector3(-12f, 112.4f, -217), new Vector3(-11f, 73.5f, 8)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.SLIDER, new BezierCurve(new Vector3(151.1f, 71.2f, -1840.7f), new Vector3(51.4f, 88.3f, -1565.9f), new Vector3(12f, 112.4f, -217), new Vector3(11f, 73.5f, 8)));
                                break;

                            case DB.PitchThrowStyle.CURVE:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.CURVE, new BezierCurve(new Vector3(-155.7f, 131.1f, -1879.4f), new Vector3(-53.5f, 112.5f, -1139.3f), new Vector3(-22f, 110.4f, -800), new Vector3(-24f, 75.4f, 8f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.CURVE, new BezierCurve(new Vector3(155.7f, 131.1f, -1879.4f), new Vector3(53.5f, 112.5f, -1139.3f), new Vector3(22f, 110.4f, -800), new Vector3(24f, 75.4f, 8f)));
                                break;

                            case DB.PitchThrowStyle.FORKBALL:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.FORKBALL, new BezierCurve(new Vector3(-150.2f, 124.1f, -1865.2f), new Vector3(-47.4f, 109.5f, -1164.1f), new Vector3(-6.9f, 94.3f, 163.6f), new Vector3(-1f, 132.1f, 8f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.FORKBALL, new BezierCurve(new Vector3(150.2f, 124.1f, -1865.2f), new Vector3(47.4f, 109.5f, -1164.1f), new Vector3(6.9f, 94.3f, 163.6f), new Vector3(1f, 132.1f, 8f)));
                                break;

                            case DB.PitchThrowStyle.CIRCLE_CHANGE:
                                pitchInfo.RightHandedSplines.Add(DB.PitchThrowStyle.CIRCLE_CHANGE, new BezierCurve(new Vector3(-150.4f, 123.8f, -1872.5f), new Vector3(-46.0f, 115.9f, -1165.5f), new Vector3(12.2f, 104.6f, 163.8f), new Vector3(9f, 134.4f, 8f)));
                                pitchInfo.LeftHandedSplines.Add(DB.PitchThrowStyle.CIRCLE_CHANGE, new BezierCurve(new Vector3(150.4f, 123.8f, -1872.5f), new Vector3(46.0f, 115.9f, -1165.5f), new Vector3(-12.2f, 104.6f, 163.8f), new Vector3(-9f, 134.4f, 8f)));
                                break;
                        }
                    }


                    // double check our throwStyles list so we don't have any left over from before
                    if( pitchInfo.ThrowStyle != DB.PitchThrowStyle.NONE )
                    {
                        if( false == pitch.throwStyles.Contains( pitchInfo.ThrowStyle ) )
                        {
                            SimOps.DebugLogError( DebugLogTag.PitchDefinition, "PitchInfo.ThrowStyle is not stored in the pitch's throwstyle list: Pitch=[" + pitchInfo.Pitch + "]" );
                            pitchInfo.ThrowStyle = DB.PitchThrowStyle.NONE;
                        }
                        else
                        {
                            pitch.throwStyles.Remove( pitchInfo.ThrowStyle );
                        }
                    }

                    // ensure we have more options in the list
                    if( pitch.throwStyles.Count == 0 )
                    {
                        SimOps.DebugLogError( DebugLogTag.PitchDefinition, "Need at least one throw style per pitch type: Pitch=[" + pitchInfo.Pitch + "]" );
                    }
                    else
                    {
                        // helper sorted dictionary in increasing order
                        Dictionary<int, DB.PitchThrowStyle> throwStylesByIndex = new Dictionary<int, DB.PitchThrowStyle>();
                        foreach (DB.PitchThrowStyle throwStyle in pitch.throwStyles)
                        {
                            if (DB.PitchThrowStyle.NONE == throwStyle)
                            {
                                SimOps.DebugLogError(DebugLogTag.PitchDefinition, "Invalid PitchThrowStyle() type: NONE for Pitch=[" + pitch.pitchType + "]");
                                continue;
                            }

                            try
                            {
                                int index = (int)throwStyle;
                                throwStylesByIndex.Add(index, throwStyle);
                            }
                            catch (System.Exception)
                            {
                                SimOps.DebugLogError( DebugLogTag.PitchDefinition, "Invalid PitchThrowStyle() type: " + throwStyle + ". Pitch=[" + pitch.pitchType + "]" );
                                continue;
                            }

                            // populate bezier curves
                            if( false == pitchInfo.RightHandedSplines.ContainsKey( throwStyle ) )
                            {
                                SimOps.DebugLog( DebugLogTag.PitchDefinition, "No entry found in RightHandedSplines for PitchThrowStyle() type: " + throwStyle + ". Pitch=[" + pitch.pitchType + "]" );
                                continue;
                            }

                            if( false == pitchInfo.LeftHandedSplines.ContainsKey( throwStyle ) )
                            {
                                SimOps.DebugLog( DebugLogTag.PitchDefinition, "No entry found in LeftHandedSplines for PitchThrowStyle() type: " + throwStyle + ". Pitch=[" + pitch.pitchType + "]" );
                                continue;
                            }
                        }

                        // everything that worked, make sure this pitchInfo gets stored in the m_pitches list
                        this.m_pitchesData.Add( pitchInfo );
                    }
                }

                for (int i = 0; i < database.theGamePlay.pitchStyleReleaseInfo.Count; ++i)
                {
                    DB.PitchStyleReleaseInfo pitchStyleReleaseInfo = database.theGamePlay.pitchStyleReleaseInfo[i];
                    PitchStyleReleaseInfo pitchStyleReleasePoints = new PitchStyleReleaseInfo();

                    pitchStyleReleasePoints.PitchThrowStyle = pitchStyleReleaseInfo.pitchThrowStyle;
                    pitchStyleReleasePoints.ReleasePoint = pitchStyleReleaseInfo.position.Clone();
                    pitchStyleReleasePoints.ReleaseProgress = pitchStyleReleaseInfo.releaseProgress;
                    pitchStyleReleasePoints.DurationScalar = pitchStyleReleaseInfo.durationScalar;

                    m_pitchStyleReleasePoints.Add(pitchStyleReleasePoints);
                }

                if (m_pitchStyleReleasePoints.Count > 1)
                {
                    m_pitchStyleReleasePoints = m_pitchStyleReleasePoints.OrderBy(x => (int)x.PitchThrowStyle).ToList();
                }
            }
            else
            {
                SimOps.DebugLogError(DebugLogTag.PitchDefinition, "No Pitches defined in database.");
            }
        }

    }// OnMatchConfigured

    #endregion

    #region Fast Access
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        switch ((PitchDefinitions.FastToken)token)
        {
            case PitchDefinitions.FastToken.m_pitches:
                {
                    this.m_pitches = (System.Collections.Generic.List<global::Game.PitchInfo>)value;
                }
                return;
            case PitchDefinitions.FastToken.PitchStyleReleasePoints:
                {
                    this.PitchStyleReleasePoints = (System.Collections.Generic.List<global::Game.PitchStyleReleaseInfo>)value;
                }
                return;
            case PitchDefinitions.FastToken.NumOfDistributedPoints:
                {
                    this.NumOfDistributedPoints = (System.Int32)value;
                }
                return;
        }
    }

    #endregion

}//PitchDefinition Class

}//Game

#endif // EXCLUDE_PITCH_DEFINITIONS
