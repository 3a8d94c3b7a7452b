/*
 * Component implementing IPostProcess for a depth-of-field effect, with scriptable intensity,
 * distance and width, and main, blur and debug materials plus a blur render target. It reports
 * itself as enabled, single-pass and on the "Default" render layer. A static EnableDepthOfField
 * flag is shared by all instances.
 */
using System;
using System.Collections.Generic;
using Game;
using Ixtarex.Engine;
using Ixtarex.Sequences;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class OldDepthOfFieldPostProcess : Component, IPostProcess, IDisposable
	{
		public static bool EnableDepthOfField;

		private float m_depthOfFieldIntensity;

		private float m_depthOfFieldDistance;

		private float m_depthOfFieldWidth;

		private Material m_mainMaterial;

		private Material m_blurMaterial;

		private Material m_debugMaterial;

		private RenderTarget m_blurRenderTarget;

		/// <summary>
		/// Paired dictionaries keyed by IntPtr, storing a previous source width and height for each
		/// key.
		/// </summary>
		private Dictionary<IntPtr, int> m_previousSourceWidth;

		private Dictionary<IntPtr, int> m_previousSourceHeight;

		private bool m_debugVisualize;

		[Scriptable]
		public float DepthOfFieldIntensity
		{
			set
			{
			}
		}

		[Scriptable]
		public float DepthOfFieldDistance
		{
			set
			{
			}
		}

		[Scriptable]
		public float DepthOfFieldWidth
		{
			set
			{
			}
		}

		public bool PostProcessEnabled
		{
			get
			{
				return true;
			}
		}

		public int PostProcessPassCount
		{
			get
			{
				return 1;
			}
		}

		public string RenderLayer
		{
			get
			{
				return "Default";
			}
		}

		public bool DebugVisualize
		{
			set
			{
				// Only a real change calls UpdateMaterial; setting the current value again does
				// nothing.
				if (value != m_debugVisualize)
				{
					m_debugVisualize = value;
					UpdateMaterial();
				}
			}
		}

		public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
		{
		}

		public void Dispose()
		{
		}

		public OldDepthOfFieldPostProcess()
		{
		}

		protected override void OnCreate()
		{
		}

		protected override void OnDestroy()
		{
		}

		private void UpdateMaterial()
		{
		}

		private void DisposeMaterial()
		{
		}
	}
}
