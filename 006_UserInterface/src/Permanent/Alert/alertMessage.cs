/*
 * Abstract base for alert messages built on AlertMessageBase. It keeps an AlertMessageData record
 * set through a write-only Data property. The property is virtual, so subclasses can override the
 * setter to react when new data arrives.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Events;
using Ixtarex.Casper.Extensions;
using Ixtarex.Casper.Navigation;
using Ixtarex.CasperUI;
using Ixtarex.Casper.Text;
using Game;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Ixtarex.Casper.Tools;
using Ixtarex.Casper.Utils;
using Text = Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Permanent.Alert
{
    public abstract class AlertMessage : AlertMessageBase, IFastAccess
    {
        private AlertMessageData _data;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// There is no getter, so the stored record can be read only inside this class, through
        /// _data.
        /// </summary>
        public virtual AlertMessageData Data 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _data = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AlertMessage()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
