/*
 * Holds ad layout and timing options and a list of CRM pointcut names, each as a write-only
 * property whose setter copies the value into a private field. Each exported property names the
 * Json Glue file and a path given as separate string segments. The four layout properties differ
 * only in their Portrait or Landscape and DefaultLayout or DefaultAnimatedLayout segments. The
 * nested AdsLayout type groups the nine float values of one layout and uses the same setter-only
 * pattern.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Collections;
using Ixtarex.Logs;
using Debug = System.Diagnostics.Debug;

namespace Ixtarex.Engine
{
	[Component("Settings/OnlineLibsSettingsComponent", true)]
	[KeepInHeadlessMode(true)]
	public class OnlineLibsSettingsComponent : AbstractSettingsComponent
	{
		/// <summary>
		/// AdsLayout is a class, so each field holds a reference and a setter stores the caller's
		/// instance, not a copy.
		/// </summary>
		private AdsLayout _adsPortraitDefaultLayout;
		private AdsLayout _adsPortraitDefaultAnimatedLayout;
		private AdsLayout _adsLandscapeDefaultLayout;
		private AdsLayout _adsLandscapeDefaultAnimatedLayout;

		/// <summary>
		/// These setters accept any int, including zero or negative values, without checks.
		/// </summary>
		private int _adsFramesDelayAfterResume;

		private int _adsFramesDelayAfterLoading;

		/// <summary>
		/// The setter keeps the caller's list reference and also accepts null, so later changes to
		/// that list are seen through this field.
		/// </summary>
		private List<string> _crmInstantPointcuts;

		/// <summary>
		/// Nine float values for one ad layout: left, right, top and bottom, an offset for each,
		/// and an aspect ratio. None of the setters validates its value.
		/// </summary>
		[FastAccess]
		public class AdsLayout
		{
			private float _leftOffset;
			private float _right;
			private float _bottom;
			private float _top;
			private float _bottomOffset;
			private float _topOffset;
			private float _aspectRatio;
			private float _rightOffset;
			private float _left;

			public float leftOffset
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _leftOffset = value; }
			}

			public float right
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _right = value; }
			}

			public float bottom
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _bottom = value; }
			}

			public float top
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _top = value; }
			}

			public float bottomOffset
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _bottomOffset = value; }
			}

			public float topOffset
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _topOffset = value; }
			}

			/// <summary>
			/// Any float is accepted here, including zero or NaN.
			/// </summary>
			public float aspectRatio
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _aspectRatio = value; }
			}

			public float rightOffset
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _rightOffset = value; }
			}

			public float left
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _left = value; }
			}
		}

		#region Exported settings

		/// <summary>
		/// Browsable(false) hides the four layout properties from the property grid, while Category
		/// still groups them under Ads.
		/// </summary>
		[Category("Ads")]
		[Browsable(false)]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "PopupPosition", "Portrait", "DefaultLayout")]
		public AdsLayout AdsPortraitDefaultLayout { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsPortraitDefaultLayout = value; } }

		[Category("Ads")]
		[Browsable(false)]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "PopupPosition", "Portrait", "DefaultAnimatedLayout")]
		public AdsLayout AdsPortraitDefaultAnimatedLayout { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsPortraitDefaultAnimatedLayout = value; } }
		[Category("Ads")]
		[Browsable(false)]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "PopupPosition", "Landscape", "DefaultLayout")]
		public AdsLayout AdsLandscapeDefaultLayout { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsLandscapeDefaultLayout = value; } }

		[Category("Ads")]
		[Browsable(false)]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "PopupPosition", "Landscape", "DefaultAnimatedLayout")]
		public AdsLayout AdsLandscapeDefaultAnimatedLayout { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsLandscapeDefaultAnimatedLayout = value; } }

		/// <summary>
		/// Browsable is not set on the two frame-delay values, so they stay visible in the property
		/// grid.
		/// </summary>
		[Category("Ads")]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "framesDelayAfterResume")]
		public int AdsFramesDelayAfterResume { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsFramesDelayAfterResume = value; } }

		[Category("Ads")]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "ads", "framesDelayAfterLoading")]
		public int AdsFramesDelayAfterLoading { [MethodImpl(MethodImplOptions.NoInlining)] set { _adsFramesDelayAfterLoading = value; } }
		/// <summary>
		/// Its path is the single segment instantPointcut at the top of the Glue file, not a path
		/// under ads.
		/// </summary>
		[Category("CRM")]
		[ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.Glue, "instantPointcut")]
		public List<string> CrmInstantPointcuts { [MethodImpl(MethodImplOptions.NoInlining)] set { _crmInstantPointcuts = value; } }

		#endregion

		/// <summary>
		/// A static get-only auto-property is shared by all instances and can be assigned only from
		/// a static initializer or a static constructor. Here NoInlining applies to its getter.
		/// </summary>
		public static string EnvironmentSwitcherUrl { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	}
}
