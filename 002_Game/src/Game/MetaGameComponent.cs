/*
 * Engine component implementing IFastAccess that exposes a MetaDataRequestManager, which any code
 * may read but only this class and its subclasses may set. It overrides OnCreate. Like
 * CharacterMenuComponent, it keeps a static FastTokenKey-to-int map shared by all instances, and
 * its SetFastValue can be reached only through IFastAccess.
 */
using Ball.Front;
using Collections;
using Communication;
using ComponentMessaging;
using DB;
using GameConfiguration;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;
using Logs;
using Photo;
using SaveGameSystem;
using Sim;
using Sim.Physics;
using Substitution;
using Ui;
using UI;
using UI.Components;
using UI.Controls;
using UI.Panels;
using UserInterface;
using Ixtarex.Aspects;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
namespace Game
{
    public class MetaGameComponent : Component, IFastAccess
    {
        private MetaDataRequestManager metaDataRequestManager;
        public MetaDataRequestManager MetaDataRequestManager
        {
            get { return metaDataRequestManager; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCreate()
        {
        }
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaGameComponent()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
