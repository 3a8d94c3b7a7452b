/*
 * Draws an on-screen diagnostics panel that plots recent values of registered variables as
 * scrolling line or bar graphs, each labelled with its name, max, current and min. Callers
 * register a graph to get an integer ID, then push values with AddSample. All graphs share one
 * static ring-buffer slot index, so every sample pushed between two Advance calls lands in the
 * same column. Advance rebuilds the whole panel each frame: it clears text and children, redraws
 * the background, stacks each graph's outline, labels and plot vertically, then moves the shared
 * slot index forward. The panel is scaled and moved to a viewport corner whenever alignment
 * changes, it is added to a stage, or the stage resizes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Aspects;

namespace SharedComponents.UserInterface.Diagnostics.VariableStats
{
	/// <summary>
	/// A single display object, usually reached through the lazy Instance property, that renders
	/// every graph in the static GraphList; the IFastAccess members read and write its private
	/// fields by numeric token.
	/// </summary>
	public class VariableStats : MovieClip, IFastAccess
	{
		/// <summary>
		/// Starts with no text lines or graphs, makes the background clip its first child, and
		/// turns off mouse input on itself and its children. Positioning waits for OnAddedToStage,
		/// because AlignToViewport needs a stage.
		/// </summary>
		public VariableStats(VariableStats.Position align = VariableStats.Position.TopLeft, bool customField = false)
		{		
			this.lineCount = 0;
            this.NumberOfGraphs = 0;
			this._extendedTextFields = new List<Textfield>();
			base.MouseEnabled = (base.MouseChildren = false);
			this._bg = new MovieClip();
			base.AddChild(this._bg);
			this._align = align;
			base.AddedToStage += this.OnAddedToStage;
		}
		
		
		/// <summary>
		/// Creates a typed GraphEntry for the requested kind and returns its position in GraphList
		/// as the ID, so IDs run 0, 1, 2 in registration order; with two graphs already registered
		/// the next call returns 2. Later AddSample calls for this ID must use the matching T.
		/// </summary>
		public int RegisterGraph(GraphType type, string name)
		{
			// Read before the Add, so the count equals the index the new entry will occupy.
			int graphID = VariableStats.GraphList.Count;
			// Advance renders graphs 0 to NumberOfGraphs-1 of the shared list, using this
			// instance's counter.
			this.NumberOfGraphs++;

			switch (type)
			{
				
				case GraphType.GraphType_Bool:
				{					
					GraphEntry<bool> graphEntry = new GraphEntry<bool>(graphID, GraphType.GraphType_Bool, name);					
					VariableStats.GraphList.Add(graphEntry);
				}					
				break;
				
				case GraphType.GraphType_Float:
				{

					GraphEntry<float> graphEntry = new GraphEntry<float>(graphID, GraphType.GraphType_Float, name);
					VariableStats.GraphList.Add(graphEntry);
				}
				break;
				
				case GraphType.GraphType_Int:
				{
					GraphEntry<int> graphEntry = new GraphEntry<int>(graphID, GraphType.GraphType_Int, name);
					VariableStats.GraphList.Add(graphEntry);
				}
				break;
				
				case GraphType.GraphType_Vector2:
				{
					GraphEntry<Vector2> graphEntry = new GraphEntry<Vector2>(graphID, GraphType.GraphType_Vector2, name);
					VariableStats.GraphList.Add(graphEntry);
				}
				break;
				
				case GraphType.GraphType_Vector3:
				{
					GraphEntry<Vector3> graphEntry = new GraphEntry<Vector3>(graphID, GraphType.GraphType_Vector3, name);
					VariableStats.GraphList.Add(graphEntry);
				}
				break;
			}			
			
			//initialise
			SetupDefaultGraphHeight(graphID);
			// For number and vector graphs the slot read here still holds default(T), so min and
			// max stay at zero and the zero scale falls back to 1.
			UpdateMinMax(graphID);
			
			return graphID;
		}
		
		/// <summary>
		/// T must be the exact type the graph was registered with, otherwise the cast throws
		/// InvalidCastException. The value overwrites the current shared slot, so a second call in
		/// the same frame replaces the first, and min and max are then widened from that slot.
		/// </summary>
		public static void AddSample<T>(int graphID, T value)
		{
			GraphEntry<T> graphEntry = (GraphEntry<T>)VariableStats.GraphList[graphID];				
			graphEntry.AddSample(value);
			
			//update max & min values in that graph						
			UpdateMinMax(graphID);
		}
		
		/// <summary>
		/// Creates the panel at top-left on first access; later accesses return the same object.
		/// </summary>
		public static VariableStats Instance
		{
			get
			{
				VariableStats variableStats = VariableStats.s_instance;
				if (variableStats == null)
				{
					variableStats = new VariableStats(VariableStats.Position.TopLeft, false);
					VariableStats.s_instance = variableStats;
				}
				return variableStats;
			}
		}
		
		public static void SetVisibility(bool _visibleStatus)
		{
			VariableStats.isVisible = _visibleStatus;
		}

		public static bool GetVisibility()
		{
			return VariableStats.isVisible;
		}
		
		/// <summary>
		/// Goes through Instance, so calling this before any panel exists creates one and then
		/// returns because it has no parent.
		/// </summary>
		public static void Remove()
		{
			DisplayObjectContainer parent = VariableStats.Instance.Parent;
			if (parent == null)
			{
				return;
			}
			parent.RemoveChild(VariableStats.Instance);
		}

		/// <summary>
		/// Align is set after adding, and its setter only flags realignment, so the position is
		/// applied at the next Advance.
		/// </summary>
		public static void AddTo(DisplayObjectContainer container, VariableStats.Position align = VariableStats.Position.TopLeft)
		{
			container.AddChild(VariableStats.Instance);
			VariableStats.Instance.Align = align;
		}
		
		public static void AddTo(SWFComponent swfComponent, VariableStats.Position align = VariableStats.Position.TopLeft)
		{
			AddTo(swfComponent.Stage, align);
		}
		
		/// <summary>
		/// Reuses an existing VariableStatsComponent on the object or adds one, then copies only
		/// the arguments that were given; null arguments leave the component's current settings
		/// unchanged.
		/// </summary>
		public static void AttachTo(SWFComponent swfComponent, Position? align = null, Key? toggleKey = null, string tapSequence = null)
		{
			VariableStatsComponent variableStatsComponent = swfComponent.GetComponent<VariableStatsComponent>();
			if (variableStatsComponent == null)
			{
				variableStatsComponent = swfComponent.GameObject.AddComponent<VariableStatsComponent>(new object[0]);
			}
			if (align != null)
			{
				variableStatsComponent.Alignment = align.Value;
			}
			if (toggleKey != null)
			{
				variableStatsComponent.ToggleKey = toggleKey.Value;
			}
			if (tapSequence != null)
			{
				variableStatsComponent.ToggleTapSequence = tapSequence;
			}
		}

		/// <summary>
		/// Setting the value only flags realignment; the move happens inside the next Advance, not
		/// immediately.
		/// </summary>
		public VariableStats.Position Align
		{
			get
			{
				return this._align;
			}
			set
			{
				this._align = value;
				this._needsRealignment = true;
			}
		}

		public void AddString(string text, Color32 textColour)
		{
			this._extendedTextFields.Add(new Textfield
			{
				AntiSpillType = AntiSpillType.BitmapCorrector,
				TextColor32 = textColour,
				FontSize = 8,
				Width = 500f,
				X = 10f,
				Y = 10 + this.lineCount * 8
			});
			base.AddChild(this._extendedTextFields[this._extendedTextFields.Count - 1]);
			this._extendedTextFields[this.lineCount].Text = text;
			this.lineCount++;
		}
		
		/// <summary>
		/// Same as AddString but at an explicit position; it still advances lineCount, so each
		/// TextLoc call pushes a later AddString line down by 8. Draw_GraphOutline uses this for
		/// its four labels.
		/// </summary>
		public void TextLoc(string text, Color32 textColour, float posX, float posY)
		{
			this._extendedTextFields.Add(new Textfield
			{
				AntiSpillType = AntiSpillType.BitmapCorrector,
				TextColor32 = textColour,
				FontSize = 8,
				Width = 500f,
				X = posX,
				Y = posY
			});
			base.AddChild(this._extendedTextFields[this._extendedTextFields.Count - 1]);
			this._extendedTextFields[this.lineCount].Text = text;
			this.lineCount++;
		}

		/// <summary>
		/// Rebuilds the whole panel each frame: per-frame state (text fields, children, graphics,
		/// renderStartY) is reset first, graphs are drawn, and only then is the shared slot index
		/// advanced.
		/// </summary>
		public override void Advance(ref TimeSpan dt)
		{
			if (this._needsRealignment)
			{
				this._needsRealignment = false;
				this.AlignToViewport();
			}
			// When the panel is not the last child of its parent it is added again, which puts it
			// at the end of the child list so it draws over its siblings.
			if (base.Parent != null && base.Parent.GetChildIndex(this) < base.Parent.NumChildren - 1)
			{
				base.Parent.AddChild(this);
			}
			this.lineCount = 0;
			// The list and lineCount are reset together because AddString and TextLoc index the
			// list by lineCount.
			this._extendedTextFields.Clear();			
			// Removing all children also drops the background, so it is added back first and stays
			// beneath the text fields created afterwards.
			base.RemoveAllChildren();
			base.AddChild(this._bg);
			this._bg.Graphics.Clear();
			// Black with alpha 191 of 255, about 75 percent opaque.
			this._bg.Graphics.BeginFill(new Color32(0, 0, 0, 191));	
			// This rectangle sets the background size that AlignToViewport scales from.
			this._bg.Graphics.DrawRect(0f, 0f, 520f, 800f); // width & height
			this._bg.Graphics.EndFill();
			// Graphs are laid out from the top; RenderGraph adds each graph's height to this.
			this.renderStartY = 0;
			for (int i = 0; i < this.NumberOfGraphs; i++)
			{
				this.RenderGraph(i);
			}
			// Moving the slot after drawing means samples added before the next Advance go into a
			// fresh slot, which the next render shows at the left edge; the index runs 0 to 299
			// and wraps to 0.
			VariableStats.CurrentSampleIndex++;
			if (VariableStats.CurrentSampleIndex >= VariableStats.MaxGraphSamples)
			{
				VariableStats.CurrentSampleIndex = 0;
			}
			
		}

		/// <summary>
		/// Scales the panel by the smaller of the width and height ratios between viewport and
		/// reference resolution, keeping its aspect ratio. For a 1920x1080 viewport against a
		/// 1280x720 reference the scale is 1.5, so a 520x800 background becomes 780x1200, and
		/// TopRight puts it at X 1920-780 = 1140. Does nothing while off stage.
		/// </summary>
		public void AlignToViewport()
		{
			if (base.Stage != null)
			{
				float scale = Math.Min(base.Stage.LocalViewport.Width / base.Stage.Component.ReferenceResolution.X, base.Stage.LocalViewport.Height / base.Stage.Component.ReferenceResolution.Y);
				Rectangle rect = new Rectangle(0f, 0f, this._bg.Width * scale, this._bg.Height * scale);
				// TopLeft has no case, so the rectangle stays at 0,0.
				switch (this.Align)
				{
				case VariableStats.Position.TopRight:
					rect.X = base.Stage.LocalViewport.Width - rect.Width;
					break;
				case VariableStats.Position.BottomLeft:
					rect.Y = base.Stage.LocalViewport.Height - rect.Height;
					break;
				case VariableStats.Position.BottomRight:
					rect.X = base.Stage.LocalViewport.Width - rect.Width;
					rect.Y = base.Stage.LocalViewport.Height - rect.Height;
					break;
				}
				// The rectangle is built in stage coordinates, so it is converted into the
				// parent's space before scale and position are derived from it.
				rect = base.Parent.GlobalToLocal(rect);
				base.ScaleX = rect.Width / this._bg.Width;
				base.ScaleY = rect.Height / this._bg.Height;
				base.X = rect.X;
				base.Y = rect.Y;
			}
		}

		[Obsolete("Use EnterFrame event instead")]
		protected override void UpdateNeedsAdvance()
		{
			// Keeps NeedsAdvance on so Advance runs every frame.
			base.NeedsAdvance = true;
		}
		
		/// <summary>
		/// Subscribes to removal and resize and unsubscribes itself, and OnRemovedFromStage does
		/// the reverse, so each handler is attached at most once however often the panel is added
		/// and removed.
		/// </summary>
		private void OnAddedToStage(object sender, EventArgs e)
		{
			this._needsRealignment = true;
			this.AddedToStage -= this.OnAddedToStage;
			this.RemovedFromStage += this.OnRemovedFromStage;
			// Any viewport size change re-runs AlignToViewport on the next Advance.
			this.Stage.StageResized += this.OnStageResize;
		}

		private void OnRemovedFromStage(object sender, EventArgs e)
		{
			this.AddedToStage += this.OnAddedToStage;
			this.RemovedFromStage -= this.OnRemovedFromStage;
			this.Stage.StageResized -= this.OnStageResize;
		}

		private void OnStageResize(object sender, EventArgs e)
		{
			this._needsRealignment = true;
		}

		private void Draw_GraphOutline(int graphID)
		{		
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			this._bg.Graphics.LineStyle(Color32.White, 1f);			
			this.Draw_Box(0f, this.renderStartY, 430f, graphHeader.graphHeight); // width & height
			this.Draw_Box(0f, this.renderStartY, GraphLabelBoxWidth, graphHeader.graphHeight); // label box width
			
			float InfoY = this.renderStartY;
						
			TextLoc(GetGraphName(graphID), Color32.LightSilver, 2f, InfoY+8f*0);	
			TextLoc(GetMaxValueString(graphID), Color32.LightSilver, 2f, InfoY+8f*1);					
			TextLoc(GetCurrentValueString(graphID), Color32.White, 2f, InfoY+8f*2);						
			TextLoc(GetMinValueString(graphID), Color32.LightSilver, 2f, InfoY+8f*3);							
			
		}
		
		/// <summary>
		/// Traces a closed rectangle with whatever line style is current, without filling it.
		/// </summary>
		private void Draw_Box(float x, float y, float w, float h)
		{			
			this._bg.Graphics.MoveTo(x, y);
			this._bg.Graphics.LineTo(x+w, y);
			this._bg.Graphics.LineTo(x+w, y+h);
			this._bg.Graphics.LineTo(x, y+h);			
			this._bg.Graphics.LineTo(x, y);
		}
	
	
		/// <summary>
		/// Widens the stored min and max with the value in the current slot, then sets the axis
		/// range from them and graphScaleH as value units per pixel of height. For a 32-high float
		/// graph with min -4 and max 12 the scale is 16 / 32 = 0.5. Numeric min and max start at
		/// zero, so the range always includes zero.
		/// </summary>
		private static void UpdateMinMax(int graphID)
		{		
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			switch (graphHeader.graphType)
			{
				
				case GraphType.GraphType_Bool:
				{					
					GraphEntry<bool> graphEntry = (GraphEntry<bool>)VariableStats.GraphList[graphID];													
					// Bool graphs use a fixed 0 to 10 axis; with the 12-high default the scale is
					// 10 / 12, so a bar of 10 units spans the full 12 pixels.
					graphEntry.minValue = false;
					graphEntry.maxValue = true;											
					graphEntry.graphAxisMin = 0f;
					graphEntry.graphAxisMax = 10f;
					graphEntry.graphScaleH = (graphEntry.graphAxisMax - graphEntry.graphAxisMin) / graphHeader.graphHeight;
					graphEntry.graphScaleW = 1;
		
				}
				break;
				
				case GraphType.GraphType_Float:
				{
					GraphEntry<float> graphEntry = (GraphEntry<float>)VariableStats.GraphList[graphID];
					float value = graphEntry.sampleArray[VariableStats.CurrentSampleIndex];									
					// Because max starts at or above min, one value can raise max or lower min but
					// not both.
					if (value > graphEntry.maxValue) graphEntry.maxValue = value;
					else if (value < graphEntry.minValue) graphEntry.minValue = value;	
					
					graphEntry.graphAxisMin = graphEntry.minValue;
					graphEntry.graphAxisMax = graphEntry.maxValue;			
									
					graphEntry.graphScaleH = (graphEntry.graphAxisMax - graphEntry.graphAxisMin) / graphHeader.graphHeight;
					graphEntry.graphScaleW = 1;
				}				
				break;
				
				case GraphType.GraphType_Int:
				{
					GraphEntry<int> graphEntry = (GraphEntry<int>)VariableStats.GraphList[graphID];
					int value = graphEntry.sampleArray[VariableStats.CurrentSampleIndex];									
					if (value > graphEntry.maxValue) graphEntry.maxValue = value;
					else if (value < graphEntry.minValue) graphEntry.minValue = value;	
					
					graphEntry.graphAxisMin = graphEntry.minValue;
					graphEntry.graphAxisMax = graphEntry.maxValue;								
					
					graphEntry.graphScaleH = (graphEntry.graphAxisMax - graphEntry.graphAxisMin) / graphHeader.graphHeight;
					graphEntry.graphScaleW = 1;
				}				
				break;
				
				case GraphType.GraphType_Vector2:
				{
					GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)VariableStats.GraphList[graphID];
					Vector2 value = graphEntry.sampleArray[VariableStats.CurrentSampleIndex];					
					if (value.X > graphEntry.maxValue.X) graphEntry.maxValue.X = value.X;
					else if (value.X < graphEntry.minValue.X) graphEntry.minValue.X = value.X;	
					if (value.Y > graphEntry.maxValue.Y) graphEntry.maxValue.Y = value.Y;
					else if (value.Y < graphEntry.minValue.Y) graphEntry.minValue.Y = value.Y;	
					
					// Vector graphs share one axis across components, from the smallest component
					// min to the largest component max, so all component lines are drawn to the
					// same scale.
					graphEntry.graphAxisMax = graphEntry.maxValue.X;
					if(graphEntry.maxValue.Y > graphEntry.graphAxisMax) graphEntry.graphAxisMax = graphEntry.maxValue.Y;
					graphEntry.graphAxisMin = graphEntry.minValue.X;
					if(graphEntry.minValue.Y < graphEntry.graphAxisMin) graphEntry.graphAxisMin = graphEntry.minValue.Y;								
					
					graphEntry.graphScaleH = (graphEntry.graphAxisMax - graphEntry.graphAxisMin) / graphHeader.graphHeight;
					graphEntry.graphScaleW = 1;
				}				
				break;
				
				case GraphType.GraphType_Vector3:
				{
					GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)VariableStats.GraphList[graphID];
					Vector3 value = graphEntry.sampleArray[VariableStats.CurrentSampleIndex];					
					if (value.X > graphEntry.maxValue.X) graphEntry.maxValue.X = value.X;
					else if (value.X < graphEntry.minValue.X) graphEntry.minValue.X = value.X;	
					if (value.Y > graphEntry.maxValue.Y) graphEntry.maxValue.Y = value.Y;
					else if (value.Y < graphEntry.minValue.Y) graphEntry.minValue.Y = value.Y;	
					if (value.Z > graphEntry.maxValue.Z) graphEntry.maxValue.Z = value.Z;
					else if (value.Z < graphEntry.minValue.Z) graphEntry.minValue.Z = value.Z;					
					
					graphEntry.graphAxisMax = graphEntry.maxValue.X;
					if(graphEntry.maxValue.Y > graphEntry.graphAxisMax) graphEntry.graphAxisMax = graphEntry.maxValue.Y;
					if(graphEntry.maxValue.Z > graphEntry.graphAxisMax) graphEntry.graphAxisMax = graphEntry.maxValue.Z;					
					graphEntry.graphAxisMin = graphEntry.minValue.X;
					if(graphEntry.minValue.Y < graphEntry.graphAxisMin) graphEntry.graphAxisMin = graphEntry.minValue.Y;
					if(graphEntry.minValue.Z < graphEntry.graphAxisMin) graphEntry.graphAxisMin = graphEntry.minValue.Z;															
					
					graphEntry.graphScaleH = (graphEntry.graphAxisMax - graphEntry.graphAxisMin) / graphHeader.graphHeight;
					graphEntry.graphScaleW = 1;
				}				
				break;	
			}
			// A flat range would give a zero scale and a division by zero while plotting, so it
			// falls back to 1. graphHeader and graphEntry are the same list object, so this also
			// sets the entry's value.
			if (graphHeader.graphScaleH == 0f) graphHeader.graphScaleH = 1f;
		}
		
		/// <summary>
		/// Bool graphs are 12 units high and every other type 32; renderStartY advances by this
		/// height, so it also sets where the next graph starts.
		/// </summary>
		private static void SetupDefaultGraphHeight(int graphID)
		{		
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			switch (graphHeader.graphType)
			{				
				case GraphType.GraphType_Bool:									
					graphHeader.graphHeight = 12;					
				break;				
				case GraphType.GraphType_Float:
					graphHeader.graphHeight = 32;													
				break;				
				case GraphType.GraphType_Int:										
					graphHeader.graphHeight = 32;										
				break;				
				case GraphType.GraphType_Vector2:					
					graphHeader.graphHeight = 32;								
				break;				
				case GraphType.GraphType_Vector3:				
					graphHeader.graphHeight = 32;								
				break;	
			}
		}
		
		private static string GetGraphName(int graphID)
		{
			GraphCore graphHeader = (GraphCore)(VariableStats.GraphList[graphID]);
			return graphHeader.graphName;
		}
		
		/// <summary>
		/// Shows the value in the current shared slot, which is the sample added since the last
		/// Advance, or whatever that slot already held if none was added; floats print with two
		/// decimals, so 3.14159 gives "Cur: 3.14". An unknown type gives "NA".
		/// </summary>
		private static string GetCurrentValueString(int graphID)
		{
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			switch (graphHeader.graphType)
			{
				
				case GraphType.GraphType_Bool:
				{					
					GraphEntry<bool> graphEntry = (GraphEntry<bool>)VariableStats.GraphList[graphID];
					return string.Empty; 
				}					
				
				case GraphType.GraphType_Float:
				{
					GraphEntry<float> graphEntry = (GraphEntry<float>)VariableStats.GraphList[graphID];
					return string.Format("Cur: {0:0.00}", graphEntry.sampleArray[VariableStats.CurrentSampleIndex]);
				}				
				
				case GraphType.GraphType_Int:
				{
					GraphEntry<int> graphEntry = (GraphEntry<int>)VariableStats.GraphList[graphID];
					return string.Format("Cur: {0}", graphEntry.sampleArray[VariableStats.CurrentSampleIndex]);	
				}				
				
				case GraphType.GraphType_Vector2:
				{
					GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)VariableStats.GraphList[graphID];
					return string.Format("Cur: ({0:0.00}, {1:0.00})", graphEntry.sampleArray[VariableStats.CurrentSampleIndex].X, graphEntry.sampleArray[VariableStats.CurrentSampleIndex].Y);	
				}				
				
				case GraphType.GraphType_Vector3:
				{
					GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)VariableStats.GraphList[graphID];
					return string.Format("Cur: ({0:0.00}, {1:0.00}, {2:0.00})", graphEntry.sampleArray[VariableStats.CurrentSampleIndex].X, graphEntry.sampleArray[VariableStats.CurrentSampleIndex].Y, graphEntry.sampleArray[VariableStats.CurrentSampleIndex].Z);	
				}	
			}
			
			return "NA";
		}
		
		/// <summary>
		/// Formatted like the current value, from the stored minimum; bool graphs show nothing.
		/// </summary>
		private static string GetMinValueString(int graphID)
		{
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			switch (graphHeader.graphType)
			{
				
				case GraphType.GraphType_Bool:
				{					
					GraphEntry<bool> graphEntry = (GraphEntry<bool>)VariableStats.GraphList[graphID];
					return string.Empty; 
				}					
				
				case GraphType.GraphType_Float:
				{
					GraphEntry<float> graphEntry = (GraphEntry<float>)VariableStats.GraphList[graphID];
					return string.Format("Min: {0:0.00}", graphEntry.minValue);
				}				
				
				case GraphType.GraphType_Int:
				{
					GraphEntry<int> graphEntry = (GraphEntry<int>)VariableStats.GraphList[graphID];
					return string.Format("Min: {0}", graphEntry.minValue);	
				}				
				
				case GraphType.GraphType_Vector2:
				{
					GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)VariableStats.GraphList[graphID];
					return string.Format("Min: ({0:0.00}, {1:0.00})", graphEntry.minValue.X, graphEntry.minValue.Y);	
				}				
				
				case GraphType.GraphType_Vector3:
				{
					GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)VariableStats.GraphList[graphID];
					return string.Format("Min: ({0:0.00}, {1:0.00}, {2:0.00})", graphEntry.minValue.X, graphEntry.minValue.Y, graphEntry.minValue.Z);	
				}	
			}
			
			return "NA";
		}
		
		/// <summary>
		/// Formatted like the current value, from the stored maximum; bool graphs show nothing.
		/// </summary>
		private static string GetMaxValueString(int graphID)
		{
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			
			switch (graphHeader.graphType)
			{
				
				case GraphType.GraphType_Bool:
				{					
					GraphEntry<bool> graphEntry = (GraphEntry<bool>)VariableStats.GraphList[graphID];
					return string.Empty; 
				}					
				
				case GraphType.GraphType_Float:
				{
					GraphEntry<float> graphEntry = (GraphEntry<float>)VariableStats.GraphList[graphID];
					return string.Format("Max: {0:0.00}", graphEntry.maxValue);
				}				
				
				case GraphType.GraphType_Int:
				{
					GraphEntry<int> graphEntry = (GraphEntry<int>)VariableStats.GraphList[graphID];
					return string.Format("Max: {0}", graphEntry.maxValue);	
				}				
				
				case GraphType.GraphType_Vector2:
				{
					GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)VariableStats.GraphList[graphID];
					return string.Format("Max: ({0:0.00}, {1:0.00})", graphEntry.maxValue.X, graphEntry.maxValue.Y);	
				}				
				
				case GraphType.GraphType_Vector3:
				{
					GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)VariableStats.GraphList[graphID];
					return string.Format("Max: ({0:0.00}, {1:0.00}, {2:0.00})", graphEntry.maxValue.X, graphEntry.maxValue.Y, graphEntry.maxValue.Z);	
				}	
			}
			
			return "NA";
		}
		
		/// <summary>
		/// Draws one graph row at renderStartY, then moves renderStartY down by its height, so a
		/// 32-high float followed by a 12-high bool puts a third graph at 44.
		/// </summary>
		private void RenderGraph(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
						
			this.Draw_GraphOutline(graphID);
			
			switch (graphHeader.graphType)
			{
				
				case GraphType.GraphType_Bool:			
					RenderGraph_Bool(graphID);					
				break;
				
				case GraphType.GraphType_Float:
					RenderGraph_Float(graphID);					
				break;
				
				case GraphType.GraphType_Int:
					RenderGraph_Int(graphID);
				break;
				
				case GraphType.GraphType_Vector2:
					RenderGraph_Vector2(graphID);
				break;
				
				case GraphType.GraphType_Vector3:
					RenderGraph_Vector3(graphID);
				break;
			}
			
			this.renderStartY += (int)graphHeader.graphHeight;
		}
		
		/// <summary>
		/// Draws one vertical bar per slot, green for true and red for false; each bar reaches the
		/// full graph height because axisMin is 0 and the bar value is fixed at 10, so only colour
		/// distinguishes true from false.
		/// </summary>
		private void RenderGraph_Bool(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			GraphEntry<bool> graphEntry = (GraphEntry<bool>)VariableStats.GraphList[graphID];
			
			float renderStartX = GraphLabelBoxWidth;
			float renderStartY = this.renderStartY + graphHeader.graphHeight;												
			
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);
			float axisMin = Math.Abs(graphEntry.graphAxisMin);
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				if (graphEntry.sampleArray[sampleIdx]==true) this._bg.Graphics.LineStyle(Color32.Green, 1f);
				else this._bg.Graphics.LineStyle(Color32.Red, 1f);
				
				this._bg.Graphics.MoveTo(renderStartX + i, renderStartY);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY - ((10f + axisMin) / graphHeader.graphScaleH));
			}	
		}
		
		/// <summary>
		/// Plots one point per slot from left (newest, i 0) to right (oldest, i 299). Each value is
		/// shifted up by the absolute axis minimum and divided by the scale, so with min -4, max 12
		/// and scale 0.5 the value -4 sits on the baseline and 12 reaches 32, the top of the box.
		/// </summary>
		private void RenderGraph_Float(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			GraphEntry<float> graphEntry = (GraphEntry<float>)VariableStats.GraphList[graphID];
			
			this._bg.Graphics.LineStyle(Color32.Red, 1f);
			float renderStartX = GraphLabelBoxWidth;
			float renderStartY = this.renderStartY + graphHeader.graphHeight;												
			
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);
			// While min stays at or below zero, adding its absolute value is the same as
			// subtracting min.
			float axisMin = Math.Abs(graphEntry.graphAxisMin);
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY - ((graphEntry.sampleArray[sampleIdx] + axisMin) / graphHeader.graphScaleH));
			}	
		}
		
		/// <summary>
		/// Same plotting as the float graph, with int samples converted to float in the arithmetic.
		/// </summary>
		private void RenderGraph_Int(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			GraphEntry<int> graphEntry = (GraphEntry<int>)VariableStats.GraphList[graphID];
			
			this._bg.Graphics.LineStyle(Color32.Red, 1f);
			float renderStartX = GraphLabelBoxWidth;
			float renderStartY = this.renderStartY + graphHeader.graphHeight;												
			
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);			
			float axisMin = Math.Abs(graphEntry.graphAxisMin);
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx] + axisMin) / graphHeader.graphScaleH));
			}	
		}
		
		/// <summary>
		/// Draws X in red then Y in green, each pass restarting at the bottom-left corner, on the
		/// shared axis set by UpdateMinMax.
		/// </summary>
		private void RenderGraph_Vector2(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			GraphEntry<Vector2> graphEntry = (GraphEntry<Vector2>)VariableStats.GraphList[graphID];
			
			float renderStartX = GraphLabelBoxWidth;
			float renderStartY = this.renderStartY + graphHeader.graphHeight;
			
			float axisMin = Math.Abs(graphEntry.graphAxisMin);
			
			this._bg.Graphics.LineStyle(Color32.Red, 1f);
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);			
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx].X + axisMin) / graphHeader.graphScaleH));
			}
			this._bg.Graphics.LineStyle(Color32.Green, 1f);	
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);				
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx].Y + axisMin) / graphHeader.graphScaleH));
			}	
		}
		
		/// <summary>
		/// Like the two-component graph, with a third pass for Z in blue.
		/// </summary>
		private void RenderGraph_Vector3(int graphID)
		{					
			GraphCore graphHeader = (GraphCore)VariableStats.GraphList[graphID];
			GraphEntry<Vector3> graphEntry = (GraphEntry<Vector3>)VariableStats.GraphList[graphID];
			
			float renderStartX = GraphLabelBoxWidth;
			float renderStartY = this.renderStartY + graphHeader.graphHeight;
			
			float axisMin = Math.Abs(graphEntry.graphAxisMin);
			
			this._bg.Graphics.LineStyle(Color32.Red, 1f);
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);			
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx].X + axisMin) / graphHeader.graphScaleH));
			}
			this._bg.Graphics.LineStyle(Color32.Green, 1f);	
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);				
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx].Y + axisMin) / graphHeader.graphScaleH));
			}		
			this._bg.Graphics.LineStyle(Color32.Blue, 1f);	
			this._bg.Graphics.MoveTo(renderStartX, renderStartY);
			for (var i = 0; i < MaxGraphSamples; i++)
			{
				int sampleIdx = GetWrappedSampleIndex(i);
				this._bg.Graphics.LineTo((renderStartX + i), renderStartY -  ((graphEntry.sampleArray[sampleIdx].Z + axisMin) / graphHeader.graphScaleH));
			}					
		}
		
		/// <summary>
		/// Maps plot column i to a ring-buffer slot counting back from the current slot: with the
		/// current slot 5, i 3 gives 2 and i 7 gives 300 + 5 - 7 = 298. Any i from 0 to 299 lands
		/// in 0 to 299.
		/// </summary>
		private int GetWrappedSampleIndex(int i)
		{
			int idx = VariableStats.CurrentSampleIndex - i;
			if (idx<0) idx = VariableStats.MaxGraphSamples + VariableStats.CurrentSampleIndex - i;
			return idx;
		}
		
		
		// FAST ACCESS
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// Level 0 addresses this class's fields by tokens 1 to 8; higher levels go to the base
			// with the level reduced by one. Token 8 goes through the Align setter and so also
			// flags realignment, while token 7 writes the field directly. Unknown tokens throw
			// FastAccessException.
			if(level == 0)
			switch(token)
			{
				case 1: this.lineCount = (int)value; break;
				case 2: this.NumberOfGraphs = (int)value; break;
				case 3: this.renderStartY = (int)value; break;
				case 4: this._bg = (MovieClip)value; break;
				case 5: this._needsRealignment = (bool)value; break;
				case 6: this._extendedTextFields = (List<Textfield>)value; break;
				case 7: this._align = (Position)value; break;
				case 8:	this.Align = (Position)value; break;
				default: throw new FastAccessException(token);
			}
			else base.SetFastValue(token, level -1, value);
		}
		
		object IFastAccess.GetFastValue(int token, int level)
		{
			// Mirrors the setter: same tokens and level forwarding, returning boxed field values.
			if(level == 0)
			switch(token)
			{
				case 1: return this.lineCount;
				case 2: return this.NumberOfGraphs;
				case 3: return this.renderStartY;
				case 4: return this._bg;
				case 5: return this._needsRealignment;
				case 6: return this._extendedTextFields;
				case 7: return this._align;
				case 8:	return this.Align;
				default: throw new FastAccessException(token);
			}
			else return base.GetFastValue(token, level - 1);
		}
		
		/// <summary>
		/// Builds the name-to-token map on first call under a lock on the type, then returns the
		/// token with the level in the bits from 24 up: token 3 at level 1 gives 3 | (1 &lt;&lt;
		/// 24) = 16777219. Names not in the map are looked up in the base class with the level
		/// raised by one.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected new static int gg(FastTokenKey fastTokenKey, int level)
		{
			if(__FastAccessMap == null) 
				__FastAccessMap = new Dictionary<FastTokenKey, int>
			{
				[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "lineCount")] = 1,
				[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "NumberOfGraphs")] = 2,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "renderStartY")] = 3,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "_bg")] = 4,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "_needsRealignment")] = 5,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "_extendedTextFields")] = 6,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "_align")] = 7,[new FastTokenKey(
				
				"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.VariableStats.VariableStats"
				
				
				
				, "Align")] = 8};
			int fastToken; 
			return __FastAccessMap.TryGetValue(fastTokenKey, out fastToken)
				? fastToken | (level << 24)
				: MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
		}
		
		private const int StatsWidth = 500;
		
		private const int extendableValueSpacing = 8;
		
		/// <summary>
		/// Length of every graph's ring buffer and the plot width in units, one column per sample.
		/// </summary>
		private const int MaxGraphSamples = 300;

		/// <summary>
		/// Width of the label column; plots start at this X.
		/// </summary>
		private const int GraphLabelBoxWidth = 130;
		
		private const int GraphBoxWidth = 300;
		
		/// <summary>
		/// Chooses the T of the GraphEntry created: bool, float, int, Vector2 or Vector3 in that
		/// order.
		/// </summary>
		public enum GraphType
		{		
			GraphType_Bool,
			GraphType_Float,
			GraphType_Int,
			GraphType_Vector2,
			GraphType_Vector3
		}
		
		/// <summary>
		/// Viewport corner the panel is pinned to by AlignToViewport.
		/// </summary>
		public enum Position
		{
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight
		}		
		
		/// <summary>
		/// Type-independent part of a graph, so drawing code can read height, type and scale before
		/// casting to the typed entry.
		/// </summary>
		public class GraphCore
		{
			public int 				graphID;
			public GraphType 		graphType;
			public string 			graphName;
			public float 			graphHeight;
			public float 			graphAxisMin;
			public float 			graphAxisMax;
			/// <summary>
			/// Value units per pixel of graph height; UpdateMinMax never leaves it at zero.
			/// </summary>
			public float			graphScaleH;
			public float			graphScaleW;
		}
			
		/// <summary>
		/// Holds typed samples in a ring buffer indexed by the shared CurrentSampleIndex; minValue
		/// and maxValue start at default(T).
		/// </summary>
		public class GraphEntry<T> : GraphCore
		{			
			public T				minValue;
			public T				maxValue;			
			public T[] 				sampleArray;
		
			public GraphEntry(int id, GraphType type, string name)
			{				
				// Filled with default(T), so unwritten slots plot as zero or false.
				this.sampleArray = new T[MaxGraphSamples];
				this.graphID = id;
				this.graphType = type;
				this.graphName = name;
			}
			
			public void AddSample(T value)
			{
				// Writes without moving the index; only Advance moves it.
				this.sampleArray[VariableStats.CurrentSampleIndex] = value;
			}
		}	
		
		private int lineCount;
		
		private static VariableStats s_instance;
		
		private int NumberOfGraphs;
		
		/// <summary>
		/// Shared by all instances; holds GraphEntry objects of mixed T, indexed by graph ID.
		/// </summary>
		private static ArrayList GraphList = new ArrayList();
		
		/// <summary>
		/// Shared write slot for every graph, kept in 0 to 299.
		/// </summary>
		private static int CurrentSampleIndex = 0;
		
		/// <summary>
		/// Y of the row being drawn, reset to 0 each Advance.
		/// </summary>
		private int renderStartY;
		
		private MovieClip _bg;
		
		/// <summary>
		/// Set by Align, stage add and resize; cleared and acted on in Advance.
		/// </summary>
		private bool _needsRealignment;
		
		private List<Textfield> _extendedTextFields;
		
		private Position _align;
		
		private static bool isVisible = false;
		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
