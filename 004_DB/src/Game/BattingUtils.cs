/*
 * Static holder for batting helpers; here it defines ProcessBuntArgs, which bundles the database,
 * message, event and random services with the pitch and batter state so that one value can be
 * passed around instead of ten parameters.
 */
using Ixtarex.Util;
using Idle = Ixtarex.Engine.Idle;
using Side = DB.Side;
using BezierCurve = SharedComponents.Component.BezierCurve;
using FastToken = Ixtarex.Aspects.FastToken;
using FastTokenKey = Ixtarex.Aspects.FastTokenKey;
using IFastAccess = Ixtarex.Aspects.IFastAccess;
using Ixtarex.Engine;
using SharedComponents.Component;
using System.Diagnostics.CodeAnalysis;

namespace Game
{
    public static class BattingUtils
    {
        /// <summary>
        /// Silences the IDE1006 naming rule for the lower-case public fields of this struct.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Compressed object.")]
        public struct ProcessBuntArgs
        {
            public DB.Database database;
            public OnlineMessageHandler messageHandler;
            public GameEventManager eventManager;
            public OnlineFastRandom onlineFastRandom;
            public PitchFlightController pitchFlightController;
            public BatConfig bat;
            public BezierCurve pitchSpline;
            public RoleConfig.RoleInfo batterRoleInfo;
            public float batterStanceAtSwing;
            public Handedness batterHandedness;
        }
    }
}
