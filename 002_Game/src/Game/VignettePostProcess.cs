/*
 * Component implementing IPostProcess for a vignette effect, with scriptable intensity, contrast
 * and color and one main material. It reports itself as enabled, single-pass and on the "Default"
 * render layer.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Sequences;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class VignettePostProcess : Component, IPostProcess, IDisposable
	{
		/// <summary>
		/// Static, so a single value is shared by every VignettePostProcess instance.
		/// </summary>
		public static bool EnableVignette;

		private float m_vignetteIntensity;

		private float m_vignetteContrast;

		private Material m_mainMaterial;

		[Scriptable]
		public float VignetteIntensity
		{
			set
			{
			}
		}

		[Scriptable]
		public float VignetteContrast
		{
			set
			{
			}
		}

		[Scriptable]
		public Color VignetteColor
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

		public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
		{
		}

		public void Dispose()
		{
		}

		public VignettePostProcess()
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
