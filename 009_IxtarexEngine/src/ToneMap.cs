/*
 * Final post-process stage: builds one of five tone-map materials chosen by type and feeds it
 * colour-correction, exposure and dirt-lens parameters. Each frame it reads the exposure from the
 * viewport and tone-maps either source into target or, when bloom is enabled, between bloom's blur
 * render targets. OnCreate loads the dirt-lens texture before it builds the material, because
 * UpdateMaterials binds that texture. Setting ToneMapType rebuilds the material, and every
 * DataChanged event re-sends the colour-adjust values and the white point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Engine.Math;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.Util;
using static Ixtarex.Engine.SMath;

namespace Ixtarex.Engine
{
    /// <summary> Executes LDR Color Grading, Irradiance Conversion, Tone Mapping, and Gamma Correction </summary>
    [Scriptable]
    [KeepInHeadlessMode(false)]
    [Component("Graphics/Post Process/ToneMap")]
    public partial class ToneMap : Component, IPostProcess, IDisposable, IGammaHandler, IExposureHandler
    {
        /// <summary>
        /// Each value selects its own material file in UpdateMaterials.
        /// </summary>
        public enum ToneMapTypes
        {
            Linear,
            Filmic,
            Reinhard,
            Hable,
            Compare
        }

        #region Fields

        private bool colorCorrect;
        private Vector3 colorCorrectBlackPoint;
        private Vector3 colorCorrectWhitePoint;
        private float colorCorrectSaturation;

        private bool basicExposure;
        private float basicExposureValue;

        /// <summary>
        /// Static defaults, copied into each instance only in OnCreate; changing them later affects
        /// only components created afterwards.
        /// </summary>
        private static bool defaultBasicExposure;
        private static float defaultBasicExposureValue;

        private bool dirtLensEnable;
        private float dirtLensIntensity;

        private ToneMapTypes toneMapType;

        protected string dirtLensTexturePath;

        private float whitePoint;
        private SourceColorSpace sourceColorSpace;
        #endregion

        #region Attributes

        Dictionary<nint, Tuple<float, Texture>> exposureTextures;

        Texture dirtLensTexture;
        Material tonemapMaterial;

        ExposureComponent exposureComponent;
        BloomComponent bloomComponent;

        internal List<string> blurNames;
        #endregion

        #region Public properties

        #region Color Correction
        [Category("010.Color Correction")]
        public bool ColorCorrectEnabled
        {
            set => colorCorrect = value;
        }

        [EnabledIf("ColorCorrectEnabled")]
        [Category("010.Color Correction")]
        public Vector3 ColorCorrectBlackPoint { set => colorCorrectBlackPoint = value; }

        [Category("010.Color Correction")]
        [EnabledIf("ColorCorrectEnabled")]
        public Vector3 ColorCorrectWhitePoint
        {
            set => colorCorrectWhitePoint = value;
        }

        [Category("010.Color Correction")]
        [EnabledIf("ColorCorrectEnabled")]
        public float ColorCorrectSaturation
        {
            set
            {
                colorCorrectSaturation = value;
                // Only the saturation setter uploads at once; black and white points take effect
                // the next time UpdateColorAdjustParameters runs, on DataChanged or in
                // UpdateMaterials.
                UpdateColorAdjustParameters();
            }
        }
        #endregion

        #region Others
        internal static bool DefaultBasicExposure
        { set => defaultBasicExposure = value;
        }

        internal static float DefaultBasicExposureValue
        { set => defaultBasicExposureValue = value;
        }

        [Category("020.Basic Exposure")]
        public bool BasicExposure
        { set => basicExposure = value;
        }

        [Category("020.Basic Exposure")]
        public float BasicExposureValue
        { set => basicExposureValue = value;
        }

        [Category("040.Dirt Lens")]
        public bool DirtLensEnable
        { set => dirtLensEnable = value;
        }

        [EnabledIf("DirtLensEnable")]
        [Category("040.Dirt Lens")]
        public float DirtLensIntensity
        { set => dirtLensIntensity = value;
        }

        [EnabledIf("DirtLensEnable")]
        [Category("040.Dirt Lens")]
        [FileName("Textures", "*.tga")]
        public string DirtLensTextureFile
        {
            set
            {
                dirtLensTexturePath = value;
                // Loads the texture immediately; it reaches the material only when UpdateMaterials
                // binds it.
                LoadDirtLensTexture();
            }
        }
        #endregion
        [Category("000.Tone Map")]
        public ToneMapTypes ToneMapType
        {
            set
            {
                toneMapType = value;
                // Recreates the material so that the new tone-map type takes effect.
                UpdateMaterials();
            }
        }
        #endregion

        #region IPostProcess members

        public string RenderLayer { get; } = RenderLayers.PostProcess;
        #endregion

        #region Methods
        /// <summary>
        /// Runs on each DataChanged event and once directly from UpdateMaterials, re-sending colour
        /// adjustment and a white point of 1.0.
        /// </summary>
        private void material_DataChanged()
        {
            UpdateColorAdjustParameters();
            tonemapMaterial.SetParameterValue("WhitePoint", 1.0f);
        }

        private void UpdateMaterials()
        {
            // Unhooks the previous material before the reference is replaced.
            if (tonemapMaterial != null)
                tonemapMaterial.DataChanged -= material_DataChanged;

            // A value outside these five cases leaves the previous material in place.
            switch (toneMapType)
            {
                case ToneMapTypes.Linear:
                    tonemapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapLinear");
                    break;
                case ToneMapTypes.Filmic:
                    tonemapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapFilmic");
                    break;
                case ToneMapTypes.Reinhard:
                    tonemapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapReinhard");
                    break;
                case ToneMapTypes.Hable:
                    tonemapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapHable");
                    break;
                case ToneMapTypes.Compare:
                    tonemapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapCompare");
                    break;
            }

            UpdateColorAdjustParameters();

            // The shader is always told that exposure is automatic, whatever mode the exposure
            // component uses.
            tonemapMaterial.SetParameterValue("exposureMode", (int)ExposureModes.Automatic);

            tonemapMaterial.DataChanged += material_DataChanged;
            // Seeds the new material without waiting for a change event.
            material_DataChanged();

            // Dirt-lens amounts are bounded between 0 and 1000 in every component.
            var maxDirtLensAmount = new Vector4(1000, 1000, 1000, 1000);
            tonemapMaterial.SetParameterValue("maxDirtLensAmount", maxDirtLensAmount.Ref());
            tonemapMaterial.SetParameterValue("minDirtLensAmount", Vector4.zero.Ref());
            tonemapMaterial.SetParameterValue("dirtLens", dirtLensTexture.Ref());
        }

        public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
        {
            var renderer = PostProcessRenderer.Instance;
            var viewport = renderInfo.Viewport;
            // A local constant, separate from the whitePoint field.
            var whitePoint = 8192.0f;

            // One 8-bit step, so that the values stay above zero and the ratio below always
            // exists.
            var relativeLuminance = 1/255f; //lumninance over one definition.. IE: 00 0000 01 = 1/255.
            // Tracing the numbers: log2(8192 + 1/255) is just above 13, so it floors to 13, and
            // fbValue is 2^13 = 8192. Numerator and denominator below are then equal, which makes
            // exposureAdjustment exactly 1.
            var fbValue = SMath.Pow(2, SMath.Floor(SMath.Log(whitePoint + relativeLuminance, 2)));
            var exposureAdjustment = (whitePoint + relativeLuminance) / (fbValue + relativeLuminance);

            tonemapMaterial.SetParameterValue("ExposureAdjustment", exposureAdjustment);
            // The viewport value that ExposureComponent.UpdateExposure writes on each frame.
            tonemapMaterial.SetParameterValue("exposure", viewport.CurrentExposure);

            // Bloom inputs are reset on each frame before the bloom branch is chosen.
            tonemapMaterial.SetParameterValue("bloomBlur1", null);
            tonemapMaterial.SetParameterValue("bloomBlur2", null);
            tonemapMaterial.SetParameterValue("bloomBlur3", null);

            // When bloom is enabled and its second blur material can be applied at the viewport
            // size, a full-screen primitive is drawn and tone mapping reads blur material 1's
            // target and writes blur material 4's target; otherwise it reads source and writes
            // target.
            if (BloomComponent.PostProcessEnabled && renderer.ApplySettings(BloomComponent.BlurMaterial2, viewport.Width, viewport.Height))
            {
                renderer.DrawScreenPrimitive();
                // Target sizes are logged only when debug info is on.
                if (Main.LogDebugInfo)
                    OutputText.Instance.AddInfo(
                        "BlurTarget, wxh:" + BloomComponent.BlurMaterial1.RenderTarget.Width + "x" +
                        BloomComponent.BlurMaterial1.RenderTarget.Height);
                renderer.PostProcess(BloomComponent.BlurMaterial1.RenderTarget,
                    BloomComponent.BlurMaterial4.RenderTarget, tonemapMaterial, renderInfo);

                if (Main.LogDebugInfo)
                    OutputText.Instance.AddInfo(
                        "BlurTarget4, wxh:" + BloomComponent.BlurMaterial4.RenderTarget.Width + "x" +
                        BloomComponent.BlurMaterial4.RenderTarget.Height);
            }
            else
            {
                renderer.PostProcess(source, target, tonemapMaterial, renderInfo);
            }
        }

        public ExposureComponent ExposureComponent => exposureComponent;

        public BloomComponent BloomComponent => bloomComponent;

        private void UpdateColorAdjustParameters()
        {
            tonemapMaterial.SetParameterValue("colorCorrectEnable", colorCorrect);
            tonemapMaterial.SetParameterValue("saturationFactor", colorCorrectSaturation);

            // Per-channel spread between white and black point, floored at 0.00001 so that it is
            // never zero or negative: black 0.1 and white 0.9 give 0.8, and a swapped pair gives
            // 0.00001.
            var contrastWidth = Vector3.Max(colorCorrectWhitePoint - colorCorrectBlackPoint, 0.00001f);
            tonemapMaterial.SetParameterValue("lumContrast", new Vector4(contrastWidth, 1.0f));
        }
        #endregion

        #region Component overrides
        public virtual bool PostProcessEnabled => true;

        /// <summary>
        /// One full pass over the source contents.
        /// </summary>
        public virtual int PostProcessPassCount => 1;
        #endregion

        #region IPostProcess Members
        public virtual void DisposeMaterials()
        {
            // Unhooks the handler before the material is released.
            tonemapMaterial.DataChanged -= material_DataChanged;
            SCollect.Clear(ref tonemapMaterial);
        }

        private void LoadDirtLensTexture()
        {
            dirtLensTexture = Device.LoadResource<Texture>(dirtLensTexturePath);
        }

        protected override void OnCreate()
        {
            // A neutral saturation of 1 until a value is set.
            colorCorrectSaturation = 1.0f;

            basicExposure = defaultBasicExposure;
            basicExposureValue = defaultBasicExposureValue;

            // Must come before UpdateMaterials, which binds dirtLensTexture to the material.
            LoadDirtLensTexture();

            exposureTextures = new Dictionary<nint, Tuple<float, Texture>>();
            UpdateMaterials();
        }
        #endregion

        #region  Texture inputs

        #region ToneMap parameters

        /// <summary>
        /// This is the luminance that should be considered "white" after tone mapping.
        /// This would be the same as the diffuseWhite constant of 1 in Unreal Engine 3.
        /// Adjust this parameter last to fine-tune the color and contrast of the final image.
        /// Safe Range: [.5, 2], Typical: 1
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore]
        public float WhitePoint { set => whitePoint = value; }
        #endregion
        #endregion

        public SourceColorSpace SourceColorSpace { set => sourceColorSpace = value; }

        #region IDisposable members
        public virtual void Dispose()
        {
            // Releases whatever DisposeManager holds registered for this component.
            DisposeManager.RemoveDisposables(this);
        }
        #endregion
    }
}
