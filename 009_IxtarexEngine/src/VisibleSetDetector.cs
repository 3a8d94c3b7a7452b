/*
 * Component that drives visibility detection through its object's PvsGraph in the editor and at
 * runtime. Each update passes its game object to PvsGraph.DetectorUpdate. When the view box is
 * shown, it then draws the last detector's box in red with the Graph2D debug drawer. Turning
 * ShowViewBox on adds a VisibleSetFilter set to all object types if none is present, and turning
 * it off removes that filter.
 */
using Ixtarex.Aspects;
using Ixtarex.Util;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    [Component("Graphics/Visibility/Detector", false)]
    public class VisibleSetDetector : Component, IFastAccess
    {
        /// <summary>
        /// Freeze and Mode write straight into the graph's shared settings and are dropped when the
        /// object has no PvsGraph.
        /// </summary>
        public bool Freeze
        {
            set
            {
                var graph = GetGraph<PvsGraph>();
                if (graph != null)
                    graph.freezeDetectors = value;
            }
        }

        public VisibilityMode Mode
        {
            set
            {
                var graph = GetGraph<PvsGraph>();

                if (graph != null)
                    graph.detectorMode = value;
            }
        }

        public override void OnEditorUpdate()
        {
            // OnUpdate checks isActiveAndEnabled again, so the editor path and the runtime path
            // behave alike.
            if (isActiveAndEnabled)
                OnUpdate();
        }

        public override void OnUpdate()
        {
            if (isActiveAndEnabled)
            {
                var graph = GetGraph<PvsGraph>();
                if (graph != null)
                {
                    graph.DetectorUpdate(gameObject);

                    if (showViewBox && graph.detectors.Count > 0)
                    {
                        // Draws the last entry of graph.detectors, using only the X and Y of its
                        // center and extents as the 2D box.
                        var d = graph.detectors[graph.detectors.Count - 1];

                        var debug = GetGraph<Graph2D>().DebugDraw;
                        debug.SetColor(new Color(1, 0, 0));
                        debug.DrawAABB(new AxisBox2(d.Center.XY(),d.Extents.XY()));
                        debug.Commit();
                    }
                }
            }
        }

        public bool ShowViewBox
        {
            set
            {
                showViewBox = value;
                Component c;
                // A filter is added only when none exists, and the new one is set to
                // PvsManager.Types.All through its fast-access token types.
                if (value && GetComponent(typeof(VisibleSetFilter)) == null)
                {
                    // Outside play mode the added component is also reported through
                    // NotifyChanged; at play time it is added without notification.
                    if (!Application.IsPlaying(gameObject))
                    {
                        c = gameObject.AddComponent(typeof(VisibleSetFilter));
                        NotifyChanged(Component.NotifyType.Instance);
                    }
                    else
                    {
                        c = gameObject.AddComponent(typeof(VisibleSetFilter));
                    }
                    ((IFastAccess)c).SetFastValue(new FastTokenKey("types"), 0, PvsManager.Types.All);
                }
                else if (!value)
                {
                    // Removal mirrors the add path: the filter is destroyed, with NotifyChanged
                    // only outside play mode.
                    c = GetComponent(typeof(VisibleSetFilter));
                    if (c != null)
                    {
                        if (!Application.IsPlaying(gameObject))
                        {
                            gameObject.DestroyComponent(c);
                            NotifyChanged(Component.NotifyType.Instance);
                        }
                        else
                        {
                            gameObject.DestroyComponent(c);
                        }
                        ((IFastAccess)this).SetFastValue(new FastTokenKey("Filters"), -1, PvsManager.Types.All);
                    }
                }
            }
        }

        #region FastAccess
        private bool freeze, showViewBox;
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            {new FastTokenKey("Mode"),0},
        };
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FastAccessUtility.FastAccess(this, ref __FastAccessMap, token, level, value);
        }
        #endregion
    }
}
