/*
 * Game-level performance option applier that adds no settings of its own. Both switch statements
 * hold only a default case, so every fast-access write and every option name goes straight to the
 * engine base class.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.VSSFramework;

namespace Game
{
    [Ixtarex.Engine.Component("Game GameOptions", false)]
    [Ixtarex.Engine.KeepInHeadlessMode(true)]
    public class OptionApplierComponent : Ixtarex.Engine.PerformanceOptionApplierComponent, Ixtarex.Aspects.IFastAccess
    {
        #region FastAccessAspect Auto-generated
#pragma warning disable 0109
        new static private Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
#pragma warning restore 0109

        /// <summary>
        /// The switch key is token plus level; with no cases, every pair reaches base.SetFastValue.
        /// </summary>
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (token + level)
            {
                default:
                    base.SetFastValue(token, level, value);
                    break;
            }
        }
        #endregion // FastAccessAspect Auto-generated

        /// <summary>
        /// Game-specific setting names would need their own case above default; unmatched names
        /// still reach the base applier.
        /// </summary>
        public override void ApplyPerformanceOption(string setting, object value)
        {
            switch (setting)
            {
                default:
                    base.ApplyPerformanceOption(setting, value);
                    break;
            }
        }
    }
}
