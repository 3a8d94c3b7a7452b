/*
 * Base class that FreemiumBar and LoadingBase derive from. It offers protected width, height and
 * height-difference values to subclasses, plus virtual Show, Hide and SetSize hooks. The default
 * Hide switches the panel off by setting Enabled to false.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Debugging;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Localization;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.CasperUI;
using UnityEngine;
using Ixtarex.Engine.UI.Flash;
using SharedComponents;
using Text = Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Permanent.Common
{
    public partial class PermanentBase : MovieClip, IFastAccess
    {
        /// <summary>
        /// Protected layout values, readable and writable by subclasses.
        /// </summary>
        protected float currentWidth;
        protected float currentHeight;
        protected float heightDifference;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PermanentBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Show()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Hide()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// FreemiumBar and LoadingBase call this base version from their own SetSize overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetSize(Stage stage)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
