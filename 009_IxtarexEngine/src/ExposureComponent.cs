using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Engine.Math;
using Ixtarex.Logs;
using Ixtarex.Templates;
using Ixtarex.Util;
using static System.FormattableString;

namespace Ixtarex.Engine
{
    [Component("Graphics/Post Process/Exposure", false)]
    public partial class ExposureComponent : Component, IExposureCompensated
    {
        #region Fields
        Time lightenHalfLife;
        Time darkenHalfLife;

        float minExposure;
        float maxExposure;

        float darkIgnore;
        float lightIgnore;

        float histogramMinValue;
        float histogramMaxValue;

        ExposureModes exposureMode;
        float exposureCompensation;
        float absoluteExposureIso100;
        #endregion

        #region Attributes
        Texture blackTexture;
        /// <summary>
        /// One Exposure state per viewport host, so each host adapts on its own. Entries are
        /// created lazily in UpdateExposure.
        /// </summary>
        Dictionary<nint, Exposure> exposures;
        ToneMap toneMap;
        #endregion
        #region Component overrides
        protected override void OnCreate()
        {
            blackTexture = Texture.CreateTexture1x1(Color.Black);
            exposures = new Dictionary<nint, Exposure>();
            // Both objects are registered under this component, and OnDestroy releases them
            // through the same key. Anything created here must be added to this list to be
            // released.
            DisposeManager.AddDisposableToList(this, blackTexture, exposures);
        }
        protected override void OnDestroy()
        {
            DisposeManager.RemoveDisposables(this);
        }
        #endregion
        #region Public properties

        /// <summary>
        /// Half-life of the exposure as we go to brighter radiance values from the current exposure.
        /// <para>The less time, the faster the exposure will change.</para>
        /// <para>Considering the cylinder of current exposure and the cylinder of brighter radiance values; the half-life is the time in seconds that should
        /// take to fit half of the area of the brighter cylinder into the current exposure cylinder.</para>
        /// </summary>
        [Category("012.Decay")]
        public Time LightenHalfLife { set => lightenHalfLife = value; }

        /// <summary>
        /// Half-life of the exposure as we go to darker radiance values from the current exposure.
        /// <para>The less time, the faster the exposure will change.</para>
        /// <para>Considering the cylinder of current exposure and the cylinder of darker radiance values; the half-life is the time in seconds that should
        /// take to fit half of the area of the darker cylinder into the current exposure cylinder.</para>
        /// </summary>
        [Category("012.Decay")]
        public Time DarkenHalfLife { set => darkenHalfLife = value; }

        /// <summary>
        /// Min exposure value used for calculations (ISO 100). 
        /// <para>The exposure calculations will never try to return an exposure value below this limit.</para>
        /// </summary>
        [Category("011.Clamping")]
        public float MinExposure { set => minExposure = value; }

        /// <summary>
        /// Max exposure value used for calculations (ISO 100). 
        /// <para>The exposure calculations will never try to return an exposure value above this limit.</para>
        /// </summary>
        [Category("011.Clamping")]
        public float MaxExposure { set => maxExposure = value; }

        /// <summary>
        /// Amount of values at the bottom of the histogram that should be ignored when calculating exposure.
        /// </summary>
        [Range(0, 1)]
        [Category("010.Histogram")]
        public float DarkIgnore { set => darkIgnore = value; }

        /// <summary>
        /// Amount of values at the top of the histogram that should be ignored when calculating exposure.
        /// </summary>
        [Range(0, 1)]
        [Category("010.Histogram")]
        public float LightIgnore { set => lightIgnore = value; }

        /// <summary>
        /// Minimum luminance value to consider when calculating the histogram.
        /// </summary>
        [Category("010.Histogram")]
        public float HistogramMinValue { set => histogramMinValue = value; }

        /// <summary>
        /// Maximum luminance value to consider when calculating the histogram.
        /// </summary>
        /// <remarks>Low values will give best results for computing exposure.</remarks>
        [Category("010.Histogram")]
        public float HistogramMaxValue { set => histogramMaxValue = value; }

        /// <summary>
        /// Which algorithm to use for exposure calculations
        /// </summary>
        [Category("009.General")]
        [TemplateIgnore]
        public ExposureModes ExposureMode { set => exposureMode = value; }

        /// <summary>
        /// Exposure compensation when automatic exposure is enabled, in EV units.
        /// </summary>
        [TemplateIgnore]
        [EnabledIf(nameof(AutoExposureEnabled))]
        [Category("009.General")]
        public float ExposureCompensation { set => exposureCompensation = value; }

        /// <summary>
        /// Absolute exposure value when automatic exposure is disabled, in EV units (ISO 100)
        /// </summary>
        [TemplateIgnore]
        [EnabledIf(nameof(AutoExposureDisabled))]
        [Category("009.General")]
        public float AbsoluteExposureIso100 { set => absoluteExposureIso100 = value; }
        /// <summary>
        /// Only Disabled turns automatic exposure off, so Manual mode still counts as enabled and
        /// goes through UpdateExposure.
        /// </summary>
        bool AutoExposureDisabled => exposureMode == ExposureModes.Disabled;
        public bool AutoExposureEnabled => !AutoExposureDisabled;
        public bool AutoExposureUpdateEnabled => AutoExposureEnabled;
        public ToneMap ToneMap => toneMap;

        #endregion

        #region Public methods
        /// <summary>
        /// Updates viewport.CurrentExposure for the render's viewport. It runs only when the render
        /// has no explicit RenderTarget, when the mode is not Disabled, and when a source is given.
        /// </summary>
        public void UpdateExposure(RenderTarget source, RenderInfo renderInfo)
        {
            // Renders into an explicit target never touch the exposure state. Only the render
            // without a target drives adaptation.
            if (renderInfo.RenderTarget != null)
                return;

            //If auto-exposure is not enabled, then we shouldn't call this method.
            if (AutoExposureDisabled)
            {
                Debug.PostWarning($"Called {nameof(UpdateExposure)} even though automatic exposure is disabled.");
                return;
            }

            // Short exit in case there's no need to update or no samples to compute exposure
            // Note that if the caller is using an exposure cache, it needs to call this method on every frame because it depends
            // on the value of the viewport's current exsposure.
            if ((!AutoExposureUpdateEnabled && !renderInfo.Viewport.Host.UseExposureCacheFlag) || source == null)
                return;

            var viewport = renderInfo.Viewport;

            //We need to create exposure for next frame, because the ISO... if the value changes... makes no sense to use the current exposure...
            if (!exposures.TryGetValue(viewport.Host, out var exposureInfo))
            {
                // A new host starts at ISO 100, which makes the ISO term of the EV formula zero on
                // its first frame.
                exposureInfo = exposures[viewport.Host] = new Exposure
                {
                    Iso = 100.0f
                };
            }

            if (exposureMode == ExposureModes.Manual)
            {
                // Each 100/3 ISO above 100 removes one stop. Example: absolute 10, compensation 0,
                // ISO 100 gives EV 10 and exposure 2^10 = 1024. At ISO 133.3 it is EV 9, giving
                // 512.
                var exposureSetting = (absoluteExposureIso100 + renderInfo.ExposureCompensationValue) - (exposureInfo.Iso - 100f) / (100f / 3f);
                // The clamp is applied after Pow, so MinExposure and MaxExposure bound the linear
                // exposure, not the EV.
                var finalExposure = SMath.Clamp(MathF.Pow(2f, exposureSetting), minExposure, maxExposure);
                exposureInfo.ManualExposure = finalExposure;
                viewport.CurrentExposure = finalExposure;
            }
            else if (exposureMode == ExposureModes.Automatic)
            {
                //We need to work in 3D-Semi-Linear space, so we cant calculate the exposure on the back-buffer 
                bool isRedTextureNull = exposureInfo.HistogramTexture[(int)HistogramTextureIndices.R] == null;
                // A filled R slot with an empty L slot skips the frame; a new host, both slots
                // empty, fills them below.
                if ((!isRedTextureNull && exposureInfo.HistogramTexture[(int)HistogramTextureIndices.L] == null))
                    return;

                // A 32-bit float target the size of the source, so luminance above 1 survives
                // until the stats are read.
                var rt = Device.GetTemporal2DRenderTarget(new RenderTargetParams
                {
                    Name = $"HistogramRT-{source.Name ?? ""}",
                    Width = source.Width,
                    Height = source.Height,
                    Format = PixelFormat.A32R32G32B32F
                });

                PostProcessRenderer.Instance.PostProcess(source, rt, ToneMapMaterial, 1, renderInfo);

                exposureInfo.HistogramTexture[(int)HistogramTextureIndices.L] = rt.Color;
                exposureInfo.HistogramTexture[(int)HistogramTextureIndices.LL] = rt.Color;
                // The R slot is filled only the first time; later frames keep that texture there.
                if (isRedTextureNull)
                    exposureInfo.HistogramTexture[(int)HistogramTextureIndices.R] = rt.Color;

                var texture = exposureInfo.HistogramTexture;

                //Extraction texture stats    
                var stats = Texture.GetStats(texture[(int)HistogramTextureIndices.L] as Texture2D);
                // The stats are read before the temporary target goes back to the pool.
                Device.ReleaseTemporal2DRenderTarget(rt);

                /*Find the overlap between the current histogram (H) and the intensity range (I) of the image (the "terrain":
                   H            
                 (I )           
                |-----|---------|
                 ###                №1 Min intensity outside the shadow area
                             ####   №3 Max intensity outside the light area
                With Minimum intensity being >= the point where current histogram ends
                 #############      №2 on bright scene
                ####                №4 on dark scene        
                */
                float currentMin = stats.Min;
                float currentMax = stats.Max;
                float currentEnd = exposureInfo.HistogramMin + exposureInfo.HistogramRange;
                float newMinLuminance;
                float newMaxLuminance;

                // When the image range and the current histogram window do not overlap, the window
                // is kept. Example: min 0.1 and range 0.9 give an end of 1.0. An image spanning 2
                // to 5 starts at or after that end, so the window stays 0.1 to 1.0.
                if (currentMax < exposureInfo.HistogramMin || currentMin >= currentEnd)
                {
                    newMinLuminance = exposureInfo.HistogramMin;
                    newMaxLuminance = currentEnd;
                }
                else
                {
                    // If they overlap, the new window is the union of both ranges.
                    newMinLuminance = MathF.Min(exposureInfo.HistogramMin, currentMin);    //No1||No4 
                    newMaxLuminance = MathF.Max(currentEnd, currentMax);                   //No2||No3 
                }

                /*
                //The algorithm is based on computing the area inside the ranges. The "points" above are the vertices of those quadrilateral shapes.
                //Examples:
                //If we have:
                //│      ┌───┐  ┌───┐  ┌── H ──┐  ← hist     
                //│      └───┘  └───┘  └───────┘  ← hist2       
                //│       ┌───────────┐   ┌───┐   ← lum         
                //└───┬───┬───┬───┬───┬───┬───┬───   
                //│   a   b   d   e   f   h   c              
                //We have  2  areas to be checked:                     
                // d-e: this is where are areas overlap: we only consider this as a rectangle because we didn't use Exposure.IgnoreLow/HighValues to smooth the differences, thist this cheaper, since 
                //      the triangles eventually become right-angle triangles that ocuppy the same space outside the rectangle.
                //      However, using Exposure.IgnoreLow/HighValue will smooth the ends and would require this to be the full operations.
                // a-h:the difference in area, that just needs to be scaled by d-e to get the scale of change needed;

                //Note: one can play with the range "h" to smooth the transition as much as desired; just need to compute up to "f-e" as a triangle.

                */
                float centerRange = MathF.Min(exposureInfo.HistogramMin + exposureInfo.HistogramRange, currentMax) -
                                    MathF.Max(exposureInfo.HistogramMin, currentMin); //d-e - area of overlap

                // centerRange is the width of the overlap and completeRange the width of the
                // union. Example: window 0.1 to 1.0 and image 0.5 to 4 give overlap 0.5 and union
                // 3.9, a ratio of about 0.128. Without overlap centerRange is zero or negative,
                // and the ISO falls to its 1e-5 floor before the final clamp.
                float completeRange = MathF.Max(exposureInfo.HistogramMin + exposureInfo.HistogramRange, currentMax) -
                                      MathF.Min(exposureInfo.HistogramMin, newMinLuminance); //a-h - area of difference 

                // Compute luminance bounds to build the histogram.
                float maxLuminance = newMaxLuminance;

                // minLuminance stays at least one 8-bit step below the max, so the window width
                // used as a divisor below is never zero. Example: max 1.0 and min 1.0 give min of
                // about 0.99608.
                float minLuminance = MathF.Min(newMinLuminance, maxLuminance - (1f / 255.00005f));
                // Dividing by one 8-bit step expresses the result as a count of 1/255 steps.
                float maxHistRange = Compute8BitRange(maxLuminance, minLuminance) / (1f / 255.00005f);

                // Compute new exposure; a union of no width (a new host's first black frame) keeps the ISO
                float iso = SMath.Clamp(exposureInfo.Iso * (completeRange > 0f ? centerRange / completeRange : 1f), 1e-5f, 65f / (maxLuminance - minLuminance));

                exposureInfo.HistogramMin = SMath.Clamp(newMinLuminance, 1e-5f, 65504f);
                exposureInfo.HistogramRange = SMath.Clamp(completeRange, minLuminance / 65504f, 65504f);
                // Both ISO bounds scale 0.65 and 65 by 2.55. A larger maxHistRange lowers the
                // floor, and a larger minLuminance lowers the ceiling.
                exposureInfo.Iso = SMath.Clamp(iso, (0.65f) * (255f / 100f) / maxHistRange, (65f) * (255f / 100f) / minLuminance);



                // Same stop mapping as manual mode, with exposureCompensation in place of the
                // absolute value; the per-render compensation is added in both.
                var exposureSetting = (exposureCompensation + renderInfo.ExposureCompensationValue) - (exposureInfo.Iso - 100f) / (100f / 3f);
                var finalExposure = SMath.Clamp(MathF.Pow(2f, exposureSetting), minExposure, maxExposure);
                viewport.CurrentExposure = finalExposure;
            }
        }
        #endregion

        /// <summary>
        /// The component joins the execution order only while automatic exposure is active in some
        /// form (Manual or Automatic).
        /// </summary>
        public override void OnRender(RenderInfo renderInfo)
        {
            if (AutoExposureDisabled)
                return;
            RaiseExecuteOrder(renderInfo);
        }
    }
}
