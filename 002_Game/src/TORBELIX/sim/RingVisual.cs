/*
 * Drives a ring effect through two global material parameters by blending between a start and an
 * end position, radius and color. OnUpdate advances CurrentTime toward TotalTime while CountDown
 * is set. Before each render, OnBeforeRender turns the elapsed fraction into the blended values
 * and writes them, and OnDeactivate zeroes the color parameter. Positions are given in the owning
 * object's space and converted to world space before they are written. The IFastAccess members
 * read and write the nine properties by token, passing other levels to Component.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    public class RingVisual : Component, IFastAccess
    {
        #region Properties

        public Vector3 StartPosition { get; set; }

        public float StartRadius { get; set; }

        /// <summary>
        /// Colors are plain Vector4s, blended component by component and written as they are to the
        /// color parameter.
        /// </summary>
        public Vector4 StartColor { get; set; }

        public Vector3 EndPosition { get; set; }

        public float EndRadius { get; set; }

        public Vector4 EndColor { get; set; }

        /// <summary>
        /// When set, OnUpdate adds the frame time to CurrentTime every frame, stopping at
        /// TotalTime.
        /// </summary>
        public bool CountDown { get; set; }

        /// <summary>
        /// CurrentTime divided by TotalTime gives the blend fraction; a TotalTime of zero shows the
        /// end state.
        /// </summary>
        public float CurrentTime { get; set; }

        public float TotalTime { get; set; }

        #endregion


        /// <summary>
        /// Both names are looked up as global parameters, so the values are not per object: every
        /// RingVisual writes the same two parameters.
        /// </summary>
        const string MaterialRadiusName  = "RodPosRadiusSquared";
        const string MaterialColorName   = "RodColor";

        #region Methods

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (CountDown)
            {
                // Min keeps CurrentTime from passing TotalTime, so the fraction stops at 1; a
                // CurrentTime set above TotalTime is pulled down to TotalTime on the next update.
                CurrentTime = GameMath.Min(CurrentTime + World.DeltaTime.Seconds, TotalTime);
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            // Sets the shared color parameter to all zeros, alpha included; the radius parameter
            // keeps its last value.
            var colorParam = Material.GetGlobalParameter(MaterialColorName);
            if (colorParam != null)
            {
                colorParam.SetValue(Vector4.Zero);
            }
        }

        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            base.OnBeforeRender(renderInfo);

            var radiusParam = Material.GetGlobalParameter(MaterialRadiusName);
            var colorParam = Material.GetGlobalParameter(MaterialColorName);
            // If either parameter is missing, nothing is written this frame.
            if (radiusParam == null || colorParam == null)
            {
                return;
            }

            // A zero TotalTime avoids the division and shows the end values. Example: CurrentTime
            // 0.5 and TotalTime 2 give 0.25; with radii 1 and 3 the radius is 1.5, which is sent
            // as 2.25.
            float fact = TotalTime == 0.0f ? 1.0f : GameMath.Clamp01(CurrentTime / TotalTime);

            // compute the position, radius and color in object (character) space
            Vector3 posL = Vector3.Lerp(StartPosition, EndPosition, fact);
            float radiusL = GameMath.Lerp(StartRadius, EndRadius, fact);
            Vector4 colorL = Vector4.Lerp(StartColor, EndColor, fact);

            // transform the position into world space
            Vector3 posW = GameObject.ObjectToWorld(posL);

            // xyz carries the world position and w carries the squared radius, as the parameter
            // name says.
            radiusParam.SetValue(new Vector4(posW, radiusL * radiusL));
            colorParam.SetValue(colorL);
        }

        #endregion

        #region IFastAccess

        static class TokenTable
        {
            public const int StartPosition = 1;
            public const int StartRadius = 2;
            public const int StartColor = 3;
            public const int EndPosition = 4;
            public const int EndRadius = 5;
            public const int EndColor = 6;
            public const int CountDown = 7;
            public const int CurrentTime = 8;
            public const int TotalTime = 9;
        }
        
        /// <summary>
        /// The casts unbox, so they need the exact stored type: for example, a boxed double for
        /// StartRadius throws InvalidCastException.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if(level!=0)
                base.SetFastValue(token, level-1, value);
            else switch(token)
            {
                case TokenTable.StartPosition:
                    this.StartPosition = (Ixtarex.Engine.Vector3)value;
                    break;
                case TokenTable.StartRadius:
                    this.StartRadius = (float)value;
                    break;
                case TokenTable.StartColor:
                    this.StartColor = (Ixtarex.Engine.Vector4)value;
                    break;
                case TokenTable.EndPosition:
                    this.EndPosition = (Ixtarex.Engine.Vector3)value;
                    break;
                case TokenTable.EndRadius:
                    this.EndRadius = (float)value;
                    break;
                case TokenTable.EndColor:
                    this.EndColor = (Ixtarex.Engine.Vector4)value;
                    break;
                case TokenTable.CountDown:
                    this.CountDown = (bool)value;
                    break;
                case TokenTable.CurrentTime:
                    this.CurrentTime = (float)value;
                    break;
                case TokenTable.TotalTime:
                    this.TotalTime = (float)value;
                    break;
                default:
                    throw new FastAccessException(token);
            }
        }
        
        object IFastAccess.GetFastValue(int token, int level)
        {
            if(level!=0)
                return base.GetFastValue(token, level-1);
            else switch(token)
            {
                case TokenTable.StartPosition:
                    return this.StartPosition;
                case TokenTable.StartRadius:
                    return this.StartRadius;
                case TokenTable.StartColor:
                    return this.StartColor;
                case TokenTable.EndPosition:
                    return this.EndPosition;
                case TokenTable.EndRadius:
                    return this.EndRadius;
                case TokenTable.EndColor:
                    return this.EndColor;
                case TokenTable.CountDown:
                    return this.CountDown;
                case TokenTable.CurrentTime:
                    return this.CurrentTime;
                case TokenTable.TotalTime:
                    return this.TotalTime;
                default:
                    throw new FastAccessException(token);
            }
        }
        
        static readonly System.Collections.Generic.Dictionary<FastTokenKey,int>  __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey,int>(9){{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","StartPosition"),TokenTable.StartPosition},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","StartRadius"),TokenTable.StartRadius},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","StartColor"),TokenTable.StartColor},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","EndPosition"),TokenTable.EndPosition},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","EndRadius"),TokenTable.EndRadius},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","EndColor"),TokenTable.EndColor},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","CountDown"),TokenTable.CountDown},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","CurrentTime"),TokenTable.CurrentTime},{new FastTokenKey("[Game.dll]TORBELIX.sim.RingVisual","TotalTime"),TokenTable.TotalTime}};
        new protected static int TokenLookUp(FastTokenKey fastTokenKey, int level)
        {
            int token;
            // A miss falls back to Component.TokenLookUp at level+1; a hit ORs the level into bits
            // 24 and up.
            if(!__FastAccessMap.TryGetValue(fastTokenKey,out token)) token=Ixtarex.Engine.Component.TokenLookUp(fastTokenKey,level+1);
            else token|=level<<24;
            return token;
        }


        #endregion
    }
}
