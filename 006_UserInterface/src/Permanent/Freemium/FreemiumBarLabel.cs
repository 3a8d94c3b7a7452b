/*
 * Numeric label of a freemium slot. Assigning Counter stores the value and animates the text
 * field's integer text toward it. Text writes a plain string with auto-size switched off.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.CasperUI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Permanent.Freemium
{
    public partial class FreemiumBarLabel : MovieClip, IFastAccess
    {
        public Textfield label;
        private int counter;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public int Counter 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.counter = value;
                // The timing value passed here is 0.34 plus a random 0 to 0.10, giving 0.34 to
                // 0.44. Labels set at the same moment therefore do not animate in step.
                this.Tween.AnimateProperty(this.label.UnityProperty, Property.TEXT_INT, .34f + UnityEngine.Random.Range(0f, .10f), this.counter, .9f, CasperTween.EaseInOut).Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FreemiumBarLabel()
        {
        }

        public string Text 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                // Auto-size is switched off before the text changes, so the field keeps its
                // current size.
                label.AutoSize = AutoSize.NONE;
                label.Text = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
