/*
 * A MovieClip overlay that graphs sampled values of type bool, float, int, Vector2 or Vector3. The
 * static GraphList holds one GraphEntry<T> per graph ID, and AddSample picks the entry type from
 * the sample's runtime type. One shared CurrentSampleIndex advances through 0–299 after every
 * sample. RenderGraph sends each graph to a per-type renderer that draws 300 one-pixel columns
 * from x = 131 up from the graph's baseline. AlignToViewport places the clip in a corner; if the
 * clip has no parent yet, the move is deferred through _needsRealignment and retried from Advance
 * and OnAddedToStage, and it is redone on stage resize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace SharedComponents.UserInterface.Diagnostics.VariableStats
{
    public class VariableStats : MovieClip
    {
        /// <summary>
        /// Type-independent layout and scale read by every renderer through a cast to GraphCore.
        /// </summary>
        public class GraphCore
        {
            public int graphID;

            public GraphType graphType;

            public string graphName;

            /// <summary>
            /// Baseline y of the graph: bars are drawn upward from here.
            /// </summary>
            public float graphHeight;

            public float graphAxisMin;

            public float graphAxisMax;

            /// <summary>
            /// Pixels per unit above graphAxisMin: a bar is (sample - graphAxisMin) * graphScaleH
            /// tall, so with min 0 and scale 0.5 a sample of 40 draws 20 pixels.
            /// </summary>
            public float graphScaleH;

            public float graphScaleW;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GraphCore()
            {
            }
        }

        /// <summary>
        /// Holds the samples of one typed graph. The renderers read sampleArray[0] through [299],
        /// so the array needs at least 300 elements.
        /// </summary>
        public class GraphEntry<T> : GraphCore
        {
            public T minValue;

            public T maxValue;

            public T[] sampleArray;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GraphEntry(int id, GraphType type, string name)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddSample(T value)
            {
            }
        }

        public enum GraphType
        {
            GraphType_Bool,
            GraphType_Float,
            GraphType_Int,
            GraphType_Vector2,
            GraphType_Vector3
        }

        /// <summary>
        /// Corner used by AlignToViewport. TopLeft falls into its default branch.
        /// </summary>
        public enum Position
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        private const int StatsWidth = 500;

        private const int extendableValueSpacing = 8;

        /// <summary>
        /// Static, so it is shared by every instance. OnRemovedFromStage resets it to false.
        /// </summary>
        private static bool isVisible;

        private static VariableStats _instance;

        /// <summary>
        /// Untyped list indexed by graph ID. Callers cast entries to a concrete
        /// GraphEntry&lt;T&gt;, and a type mismatch throws InvalidCastException.
        /// </summary>
        private static ArrayList GraphList;

        private const int MaxGraphSamples = 300;

        private const int GraphLabelBoxWidth = 130;

        private const int GraphBoxWidth = 300;

        /// <summary>
        /// A single index for all graphs: it advances once per AddSample call, whichever graph
        /// receives the sample.
        /// </summary>
        private static int CurrentSampleIndex;

        /// <summary>
        /// Bottom alignments lift the clip by 16 pixels for each line counted here.
        /// </summary>
        private int lineCount;

        private int NumberOfGraphs;

        private int renderStartY;

        private readonly MovieClip _bg;

        private bool _needsRealignment;

        private List<Textfield> _extendedTextFields;

        private Position _align;

        /// <summary>
        /// The value's runtime type picks the cast. A graph ID whose entry has a different type
        /// throws InvalidCastException, and an ID past the list end throws
        /// ArgumentOutOfRangeException. A null or unsupported value is only logged as an error. The
        /// shared index advances even then: from 299 it goes to 300 and wraps to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddSample<T>(int graphID, T value)
        {
            if (value is bool)
            {
                ((GraphEntry<bool>)GraphList[graphID]).AddSample((bool)(object)value);
            }
            else if (value is float)
            {
                ((GraphEntry<float>)GraphList[graphID]).AddSample((float)(object)value);
            }
            else if (value is int)
            {
                ((GraphEntry<int>)GraphList[graphID]).AddSample((int)(object)value);
            }
            else if (value is Vector2)
            {
                ((GraphEntry<Vector2>)GraphList[graphID]).AddSample((Vector2)(object)value);
            }
            else if (value is Vector3)
            {
                ((GraphEntry<Vector3>)GraphList[graphID]).AddSample((Vector3)(object)value);
            }
            else
            {
                l.NG.Logs.DefaultLogger.Error<VariableStats>($"Graph type not found!{value}");
            }
            CurrentSampleIndex++;
            if (CurrentSampleIndex >= 300)
            {
                CurrentSampleIndex = 0;
            }
        }

        public static VariableStats Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetVisibility(bool _visibleStatus)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Remove()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddTo(DisplayObjectContainer container, Position align = Position.TopLeft)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddTo(SWFComponent swfComponent, Position align = Position.TopLeft)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AttachTo(SWFComponent swfComponent, Position? align = null, InputManager.Key? toggleKey = null, string tapSequence = null)
        {
        }

        public Position Align
        {
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VariableStats(Position align = Position.TopLeft, bool customField = false)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddString(string text, Ixtarex.Engine.Color32 textColour)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TextLoc(string text, Ixtarex.Engine.Color32 textColour, float posX, float posY)
        {
        }

        /// <summary>
        /// Retries a deferred alignment on every advance until the clip has a parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Advance(ref TimeSpan dt)
        {
            if (_needsRealignment)
            {
                AlignToViewport();
            }
        }

        /// <summary>
        /// Places the clip 10 from the left or top edge, or 510 in from the right edge. For the
        /// bottom corners it uses stage height minus lineCount*16 minus 20: with a height of 720, a
        /// global origin at 0 and 5 lines, that gives y = 620. With no parent it only sets
        /// _needsRealignment.
        /// </summary>
        public void AlignToViewport()
        {
            if (parent != null)
            {
                Point origin = localToGlobal(new Point(0f, 0f));
                switch (_align)
                {
                default:
                    x = -1 * origin.x + 10f;
                    y = -1 * origin.y + 10f;
                    break;
                case Position.TopRight:
                    x = stage.stageWidth - origin.x - 510f;
                    y = -1 * origin.y + 10f;
                    break;
                case Position.BottomLeft:
                    x = -1 * origin.x + 10f;
                    y = stage.stageHeight - origin.y - 0f - lineCount * 16 - 20f;
                    break;
                case Position.BottomRight:
                    x = stage.stageWidth - origin.x - 510f;
                    y = stage.stageHeight - origin.y - 0f - lineCount * 16 - 20f;
                    break;
                }
                _needsRealignment = false;
            }
            else
            {
                _needsRealignment = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Use EnterFrame event instead")]
        protected override void UpdateNeedsAdvance()
        {
        }

        /// <summary>
        /// Applies any pending alignment, then registers a stage-resize realignment each time the
        /// clip joins the stage. On unload it logs an error for each GraphList entry that is not
        /// one of the five supported types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddedToStage(object sender, EventArgs e)
        {
            if (_needsRealignment)
            {
                AlignToViewport();
            }
            stage.addEventListener(FlashEvent.RESIZE, new Action(delegate
            {
                AlignToViewport();
            }));
            base.addEventListener(FlashEvent.UNLOAD, new Action(delegate
            {
                for (int i = 0; i < GraphList.Count; i++)
                {
                    if (!(GraphList[i] is GraphEntry<bool>) && !(GraphList[i] is GraphEntry<float>) && !(GraphList[i] is GraphEntry<int>) && !(GraphList[i] is GraphEntry<Vector2>) && !(GraphList[i] is GraphEntry<Vector3>))
                    {
                        l.NG.Logs.DefaultLogger.Error(this, $"Graph type not found!");
                    }
                }
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            isVisible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStageResize(object sender, EventArgs e)
        {
            AlignToViewport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw_GraphOutline(int graphID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw_Box(float x, float y, float w, float h)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateMinMax(int graphID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetupDefaultGraphHeight(int graphID)
        {
        }

        /// <summary>
        /// Checks the types in the same order as AddSample. An entry of any other type is only
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph(int graphID)
        {
            if (GraphList[graphID] is GraphEntry<bool>)
            {
                RenderGraph_Bool(graphID);
            }
            else if (GraphList[graphID] is GraphEntry<float>)
            {
                RenderGraph_Float(graphID);
            }
            else if (GraphList[graphID] is GraphEntry<int>)
            {
                RenderGraph_Int(graphID);
            }
            else if (GraphList[graphID] is GraphEntry<Vector2>)
            {
                RenderGraph_Vector2(graphID);
            }
            else if (GraphList[graphID] is GraphEntry<Vector3>)
            {
                RenderGraph_Vector3(graphID);
            }
            else
            {
                l.NG.Logs.DefaultLogger.Error(this, $"Graph type not found!");
            }
        }

        /// <summary>
        /// A true sample draws a 15-pixel box ending at the baseline, and a false sample draws a
        /// zero-height box at the baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph_Bool(int graphID)
        {
            float height = ((GraphCore)GraphList[graphID]).graphHeight;
            Draw_GraphOutline(graphID);
            for (int i = 0; i < 300; i++)
            {
                if (((GraphEntry<bool>)GraphList[graphID]).sampleArray[i])
                {
                    Draw_Box(131 + i, height - 15f, 1f, 15f);
                }
                else
                {
                    Draw_Box(131 + i, height, 1f, 0f);
                }
            }
        }

        /// <summary>
        /// Samples at or above graphAxisMax are drawn as zero-height boxes rather than clamped to
        /// the top. For example, with height 60, min 0 and scale 0.6, a sample of 50 gives a
        /// 30-pixel box from y 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph_Float(int graphID)
        {
            float height = ((GraphCore)GraphList[graphID]).graphHeight;
            Draw_GraphOutline(graphID);
            for (int i = 0; i < 300; i++)
            {
                if (GraphList[graphID] is GraphEntry<float>)
                {
                    GraphEntry<float> graphEntry = (GraphEntry<float>)GraphList[graphID];
                    if (graphEntry.sampleArray[i] < graphEntry.graphAxisMax)
                    {
                        float num = (graphEntry.sampleArray[i] - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num, 1f, num);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as the float graph, with each int sample converted to float for the scale
        /// arithmetic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph_Int(int graphID)
        {
            float height = ((GraphCore)GraphList[graphID]).graphHeight;
            Draw_GraphOutline(graphID);
            for (int i = 0; i < 300; i++)
            {
                if (GraphList[graphID] is GraphEntry<int>)
                {
                    GraphEntry<int> graphEntry = (GraphEntry<int>)GraphList[graphID];
                    if (graphEntry.sampleArray[i] < graphEntry.graphAxisMax)
                    {
                        float num = (graphEntry.sampleArray[i] - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num, 1f, num);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// x and y are drawn as two boxes in the same column against the same axis, so the second
        /// box is drawn over the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph_Vector2(int graphID)
        {
            float height = ((GraphCore)GraphList[graphID]).graphHeight;
            Draw_GraphOutline(graphID);
            for (int i = 0; i < 300; i++)
            {
                if (GraphList[graphID] is GraphEntry<Vector2>)
                {
                    GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)GraphList[graphID];
                    if (graphEntry.sampleArray[i].x < graphEntry.graphAxisMax)
                    {
                        float num = (graphEntry.sampleArray[i].x - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num, 1f, num);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                    if (graphEntry.sampleArray[i].y < graphEntry.graphAxisMax)
                    {
                        float num2 = (graphEntry.sampleArray[i].y - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num2, 1f, num2);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// x, y and z are drawn as three boxes in the same column against one shared axis, each
        /// drawn over the ones before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraph_Vector3(int graphID)
        {
            float height = ((GraphCore)GraphList[graphID]).graphHeight;
            Draw_GraphOutline(graphID);
            for (int i = 0; i < 300; i++)
            {
                if (GraphList[graphID] is GraphEntry<Vector3>)
                {
                    GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)GraphList[graphID];
                    if (graphEntry.sampleArray[i].x < graphEntry.graphAxisMax)
                    {
                        float num = (graphEntry.sampleArray[i].x - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num, 1f, num);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                    if (graphEntry.sampleArray[i].y < graphEntry.graphAxisMax)
                    {
                        float num2 = (graphEntry.sampleArray[i].y - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num2, 1f, num2);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                    if (graphEntry.sampleArray[i].z < graphEntry.graphAxisMax)
                    {
                        float num3 = (graphEntry.sampleArray[i].z - graphEntry.graphAxisMin) * graphEntry.graphScaleH;
                        Draw_Box(131 + i, height - num3, 1f, num3);
                    }
                    else
                    {
                        Draw_Box(131 + i, height, 1f, 0f);
                    }
                }
            }
        }
    }
}
