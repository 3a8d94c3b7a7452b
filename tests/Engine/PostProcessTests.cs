/*
 * Checks the post-process components on a camera object: their settings become pass parameters and
 * device draws, recorded in PostProcessRenderer.Instance.Passes and Device.Draws. Each test gets
 * its own world and two 1280 by 720 RGBA targets. The constructor empties both shared records and
 * Dispose clears Globals.ZBufferSwitch2D3D, so nothing carries from one test to the next. A test
 * adds components and updates the world once. It then calls UpdateExposure, UpdateBloom, Render or
 * a component's PostProcess directly, and reads the recorded passes by material file and index,
 * checking their parameters, sources and targets.
 */
using System;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Xunit;

namespace Tests.Engine
{
    public class PostProcessTests : IDisposable
    {
        private readonly World world = new World(null, false, false);
        private readonly RenderTarget source = new RenderTarget(1280, 720, PixelFormat.Rgba, DepthFormat.None);
        private readonly RenderTarget target = new RenderTarget(1280, 720, PixelFormat.Rgba, DepthFormat.None);

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one; the lists are
        /// static and would otherwise hold the previous test's passes and draws.
        /// </summary>
        public PostProcessTests()
        {
            PostProcessRenderer.Instance.Passes.Clear();
            Device.Draws.Clear();
        }

        public void Dispose()
        {
            world.Dispose();
            Globals.ZBufferSwitch2D3D = null;
        }

        /// <summary>
        /// Single throws unless exactly one pass matches, hence the index 0 filter: the mist and
        /// tone map materials add more passes at other indexes.
        /// </summary>
        private PostProcessRenderer.Pass PassOf(string materialFile)
        {
            return PostProcessRenderer.Instance.Passes.Single(p => p.Material.FileName == materialFile && p.Index == 0);
        }

        [Fact]
        public void TheChainHandsItsSettingsToTheRenderer()
        {
            // Read by the depth-of-field pass: the reciprocal (1, 2) shows up as (0.001, 0.002, 0)
            // in its parameters.
            Globals.ZBufferSwitch2D3D = new ZBufferSwitch { reciprocal = new Vector2(1f, 2f) };
            var camera = world.Root.AddGameObject(null, "Camera");
            var view = camera.AddComponent<CameraComponent>();
            camera.AddComponent<BloomComponent>();
            var exposure = camera.AddComponent<ExposureComponent>();
            var toneMap = camera.AddComponent<ToneMap>();
            camera.AddComponent<GammaComponent>();
            var mist = camera.AddComponent<Mist>();
            camera.AddComponent<IronSightDOFPostProcess>();
            var grading = camera.AddComponent<ColorTableComponent>();
            camera.AddComponent<ColorTablePostProcessComponent>();
            // One update before the settings, so the components are attached and take part in the
            // render.
            world.Update(MainLoop.FrameTime);

            exposure.ExposureMode = ExposureModes.Manual;
            exposure.AbsoluteExposureIso100 = 3f;
            exposure.MinExposure = 0.01f;
            exposure.MaxExposure = 100f;
            toneMap.ColorCorrectEnabled = true;
            toneMap.ColorCorrectWhitePoint = new Vector3(1f, 0.5f, 1f);
            toneMap.ColorCorrectBlackPoint = new Vector3(0.2f, 0.5f, 0f);
            toneMap.ColorCorrectSaturation = 0.5f;
            mist.Color = new Color(1f, 0.5f, 0.25f, 1f);
            mist.Intensity = 0.5f;
            grading.Amount = 0.5f;

            var info = new RenderInfo { Camera = view };
            exposure.UpdateExposure(source, info);
            PostProcessRenderer.Instance.Render(world, info, source, target);

            // The exposures asserted in this file fit 2 raised to the absolute exposure plus the
            // compensation, clamped to the limits: here 2^3 = 8.
            Assert.Equal(8f, info.Viewport.CurrentExposure);
            var tone = PassOf("Engine/Materials/PostProcess/ToneMapLinear");
            Assert.Equal(8f, tone.Parameters["exposure"]);
            Assert.Equal(0.5f, tone.Parameters["saturationFactor"]);
            // Each of x, y and z is white point minus black point: 1 - 0.2 = 0.8, 0.5 - 0.5 = 0
            // lifted to 0.00001, and 1 - 0 = 1.
            Assert.Equal(new Vector4(0.8f, 0.00001f, 1f, 1f), tone.Parameters["lumContrast"]);
            Assert.Same(source, tone.Source);
            // This is the mist colour times intensity 0.5 on every channel, alpha included.
            Assert.Equal(new Color(0.5f, 0.25f, 0.125f, 0.5f), PassOf("Engine/Materials/PostProcess/Mist").Parameters["color"]);
            Assert.Equal(2, PostProcessRenderer.Instance.Passes.Count(p => p.Material.FileName == "Engine/Materials/PostProcess/Mist"));
            Assert.Equal(new Vector3(0.001f, 0.002f, 0f), PassOf("Engine/Materials/PostProcess/IronSightDOF").Parameters["_DOF_ZBufferParams"]);
            Assert.Contains(PostProcessRenderer.Instance.Passes, p => p.Material.FileName == "Engine/Materials/PostProcess/Gamma");
            // The colour table mix is the last draw: it goes into the target, with the grading
            // amount as alpha and the grading texture as Texture2.
            var mix = Device.Draws.Last();
            Assert.Equal("Mix", mix.Technique);
            Assert.Same(target, mix.Target);
            Assert.Equal(0.5f, mix.Parameters["_CUColorTableAlpha"]);
            Assert.Same(grading.Texture, mix.Parameters["Texture2"]);
        }

        [Fact]
        public void TheMistsEyeRunsAheadOfTheCamera()
        {
            var camera = world.Root.AddGameObject(null, "Camera");
            var view = camera.AddComponent<CameraComponent>();
            camera.AddComponent<Mist>();
            world.Update(MainLoop.FrameTime);

            PostProcessRenderer.Instance.Render(world, new RenderInfo { Camera = view }, source, target);

            // The first render starts forwardSpeed (5) seconds ahead, a unit along the view a second.
            var eye = (Vector4)PassOf("Engine/Materials/PostProcess/Mist").Parameters["vEye"];
            // This is the dot product of the eye's offset with the view direction, giving how far
            // ahead along the view the eye sits.
            var ahead = (eye.X - view.Position.X) * view.Direction.X + (eye.Y - view.Position.Y) * view.Direction.Y + (eye.Z - view.Position.Z) * view.Direction.Z;
            Assert.InRange(ahead, 5f, 6f);
        }

        [Fact]
        public void ManualExposureStaysWithinItsLimitsAndCompensationShiftsIt()
        {
            var exposure = world.Root.AddGameObject(null, "Camera").AddComponent<ExposureComponent>();
            exposure.ExposureMode = ExposureModes.Manual;
            exposure.AbsoluteExposureIso100 = 10f;
            exposure.MinExposure = 1f;
            exposure.MaxExposure = 100f;

            var info = new RenderInfo();
            exposure.UpdateExposure(source, info);
            // 2^10 = 1024 is above MaxExposure, so it clamps to 100.
            Assert.Equal(100f, info.Viewport.CurrentExposure);

            info.ExposureCompensationValue = -8f;
            exposure.UpdateExposure(source, info);
            // Compensation -8 brings it to 2^(10 - 8) = 4, inside the limits.
            Assert.Equal(4f, info.Viewport.CurrentExposure);

            // A render into an explicit target leaves the exposure as it was.
            exposure.AbsoluteExposureIso100 = 0f;
            exposure.UpdateExposure(source, new RenderInfo { RenderTarget = target, Viewport = info.Viewport });
            Assert.Equal(4f, info.Viewport.CurrentExposure);
        }

        [Fact]
        public void AutomaticExposureRendersTheHistogramOfANewHost()
        {
            var exposure = world.Root.AddGameObject(null, "Camera").AddComponent<ExposureComponent>();
            exposure.ExposureMode = ExposureModes.Automatic;
            exposure.MinExposure = 1f;
            exposure.MaxExposure = 100f;

            var info = new RenderInfo();
            exposure.UpdateExposure(source, info);
            // The histogram is the tone map material's pass at index 1, read from the rendered
            // source.
            var histogram = PostProcessRenderer.Instance.Passes.Single(p => p.Material.FileName == "Engine/Materials/PostProcess/ToneMapLinear" && p.Index == 1);
            Assert.Same(source, histogram.Source);
            // The stand-in's histogram is all black: the exposure stays within its limits.
            Assert.InRange(info.Viewport.CurrentExposure, 1f, 100f);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ToneMappingTakesTheBloomPathOnlyWithBloomOn(bool on)
        {
            var camera = world.Root.AddGameObject(null, "Camera");
            var view = camera.AddComponent<CameraComponent>();
            var bloom = camera.AddComponent<BloomComponent>();
            camera.AddComponent<ToneMap>();
            world.Update(MainLoop.FrameTime);
            // A static switch, set after the update and reset right after rendering so the other
            // data case and other tests start with it off.
            BloomComponent.Enable = on;

            var info = new RenderInfo { Camera = view };
            bloom.UpdateBloom(source, info);
            PostProcessRenderer.Instance.Render(world, info, source, target);
            BloomComponent.Enable = false;

            var tone = PassOf("Engine/Materials/PostProcess/ToneMapLinear");
            if (on)
            {
                // With bloom on there are three draws in this order, and the tone map reads from
                // the first blur target and writes to the fourth.
                Assert.Equal(new[] { "BrightPass", "BlurH", "BlurV" }, Device.Draws.Select(d => d.Technique));
                Assert.NotNull(tone.Source);
                Assert.Same(bloom.BlurMaterial1.RenderTarget, tone.Source);
                Assert.Same(bloom.BlurMaterial4.RenderTarget, tone.Target);
            }
            else
            {
                // With bloom off there are no draws at all, and the tone map goes straight from
                // source to target.
                Assert.Empty(Device.Draws);
                Assert.Same(source, tone.Source);
                Assert.Same(target, tone.Target);
            }
        }

        [Fact]
        public void BloomSettingsAreCheckedAndBuildNormalisedKernels()
        {
            var bloom = world.Root.AddGameObject(null, "Camera").AddComponent<BloomComponent>();
            Assert.Throws<ArgumentOutOfRangeException>(() => bloom.Threshold = -0.1f);
            Assert.Throws<ArgumentOutOfRangeException>(() => bloom.Clamp = -1f);
            // Turning Advanced off sets TailLoss to 0.001.
            bloom.Advanced = false;
            Assert.Equal(0.001f, bloom.TailLoss);

            var kernel = new Bloom.LinearGaussianKernel();
            Bloom.LinearGaussianKernel.FromSigmaLoss(kernel, 2f, 0.001f);
            Assert.Equal(7, kernel.KernelSize);
            Assert.Equal(3, kernel.SampleCount);
            // Sigma 2 with a 0.001 tail loss gives 7 taps read in 3 samples, and the weights sum
            // to 1 to four decimal places.
            Assert.Equal(1f, kernel.Weights.Sum(), 4);
        }

        [Fact]
        public void ADisabledColorTableIsNotMixedIn()
        {
            var camera = world.Root.AddGameObject(null, "Camera");
            var off = camera.AddComponent<ColorTableComponent>();
            var on = camera.AddComponent<ColorTableComponent>();
            off.Enabled = false;
            on.Amount = 0.5f;

            camera.AddComponent<ColorTablePostProcessComponent>().PostProcess(source, target, new RenderInfo(), 0);
            // Only the enabled table is mixed: both draws carry its texture and none carries the
            // disabled one's.
            Assert.Equal(new object[] { on.Texture, on.Texture }, Device.Draws.Select(d => d.Parameters["Texture2"]));
        }

        [Fact]
        public void AGaussianBlurOfZeroSigmaKeepsOnlyTheCentreTap()
        {
            var weights = new float[GaussianBlur.FilterKernelSize];
            GaussianBlur.ComputeGaussianFilter1D(0f, weights);
            // Sigma 0 puts the whole weight on the centre tap; with the sum at 1, every other
            // weight is 0.
            Assert.Equal(1f, weights[GaussianBlur.FilterKernelSize / 2]);
            Assert.Equal(1f, weights.Sum());
        }

        [Fact]
        public void ColorTableAmountIsClampedAndAnEmptyMixCopiesTheSource()
        {
            var camera = world.Root.AddGameObject(null, "Camera");
            var grading = camera.AddComponent<ColorTableComponent>();
            grading.Amount = 1.5f;
            // Amount is clamped to 0..1 when set.
            Assert.Equal(1f, grading.Amount);
            grading.Amount = -0.2f;
            Assert.Equal(0f, grading.Amount);

            camera.AddComponent<ColorTablePostProcessComponent>().PostProcess(source, target, new RenderInfo(), 0);
            // Amount is 0 after the clamp above, so a single ColorTable draw copies the source
            // texture.
            var copy = Device.Draws.Single();
            Assert.Equal("ColorTable", copy.Technique);
            Assert.Same(source.Texture, copy.Parameters["Texture"]);
        }
    }
}
