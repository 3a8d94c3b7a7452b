/*
 * Checks that gamepad mappers turn raw native button and stick values into InputSource values. Raw
 * state is pushed through native entry points, and Dispatch then hands each changed value to the
 * bindings. The bindings store the latest value per source in a shared dictionary. XboxMapper
 * splits a stick into four half-axes that each carry a magnitude. iOSGameControllerMapper puts the
 * right bumper at button 5 and maps the digital pad to one direction per axis.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    public class GamepadMapperTests : IDisposable
    {
        /// <summary>
        /// Sets a raw button state on the native side; nothing is delivered until Dispatch runs.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void Gamepad_SetButton(IntPtr self, int button, bool down);

        [DllImport("__Internal")]
        private static extern void Gamepad_SetStick(IntPtr self, int stick, float x, float y);

        /// <summary>
        /// Every gamepad created by a test is kept here so Dispose can release it.
        /// </summary>
        private readonly List<Gamepad> pads = new List<Gamepad>();
        /// <summary>
        /// Holds the last value delivered per source. A missing key means that source never
        /// reported a change.
        /// </summary>
        private readonly Dictionary<Gamepad.InputSource, float> received = new Dictionary<Gamepad.InputSource, float>();

        public GamepadMapperTests()
        {
            Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(GamepadMapperTests).Assembly);
        }

        public void Dispose()
        {
            pads.ForEach(p => p.Dispose());
        }

        /// <summary>A gamepad with the named mapper, as the engine makes one when a controller connects.</summary>
        private Gamepad Connect(int index, string mapper, params Gamepad.InputSource[] listened)
        {
            // The mapper is looked up by name in the engine assembly and created with nonPublic
            // set to true, so a non-public constructor works. A wrong name yields a null type and
            // the creation call throws.
            var type = typeof(Gamepad).Assembly.GetType("Ixtarex.Engine." + mapper);
            var pad = new Gamepad(index, new GamepadSettings(), (IGamepadMapper)Activator.CreateInstance(type, true));
            pads.Add(pad);
            foreach (var source in listened)
                new Gamepad.Binding(source).Bind(pad, v => received[source] = v);
            return pad;
        }

        [Fact]
        public void XboxLayoutMapsButtonsAndSplitsSticks()
        {
            var pad = Connect(40, "XboxMapper", Gamepad.InputSource.RightBumper, Gamepad.InputSource.LeftStickUp,
                Gamepad.InputSource.LeftStickDown, Gamepad.InputSource.LeftStickLeft, Gamepad.InputSource.LeftStickRight);
            var self = ((INativeReference)pad).Self;

            Gamepad_SetButton(self, 14, true);
            // The stick is set to (-0.25, 0.75): the up half gets 0.75 and the left half gets
            // 0.25, the magnitude of the negative x value. The down and right halves stay at 0 and
            // report nothing.
            Gamepad_SetStick(self, (int)Gamepad.Stick.Left, -0.25f, 0.75f);
            Gamepad_SetButton(self, 99, true);
            pad.Dispatch(Time.FromSeconds(MainLoop.FrameTime));

            Assert.Equal(1f, received[Gamepad.InputSource.RightBumper]);
            Assert.Equal(0.75f, received[Gamepad.InputSource.LeftStickUp]);
            Assert.Equal(0.25f, received[Gamepad.InputSource.LeftStickLeft]);
            // The unused halves stay at 0, which is no change to report.
            Assert.False(received.ContainsKey(Gamepad.InputSource.LeftStickDown));
            Assert.False(received.ContainsKey(Gamepad.InputSource.LeftStickRight));

            // A release is a change, so the next dispatch reports 0 for the bumper.
            Gamepad_SetButton(self, 14, false);
            pad.Dispatch(Time.FromSeconds(MainLoop.FrameTime));
            Assert.Equal(0f, received[Gamepad.InputSource.RightBumper]);
        }

        [Fact]
        public void IosLayoutPutsBumpersFirstAndTheDigitalPadOnOneSidePerAxis()
        {
            var pad = Connect(41, "iOSGameControllerMapper", Gamepad.InputSource.RightBumper, Gamepad.InputSource.DPadDown, Gamepad.InputSource.DPadRight);
            var self = ((INativeReference)pad).Self;

            Gamepad_SetButton(self, 5, true);
            // The digital pad is set to (1, -1), which yields DPadRight 1 and DPadDown 1; negative
            // y maps to down here.
            Gamepad_SetStick(self, (int)Gamepad.Stick.Digital, 1f, -1f);
            pad.Dispatch(Time.FromSeconds(MainLoop.FrameTime));

            Assert.Equal(1f, received[Gamepad.InputSource.RightBumper]);
            Assert.Equal(1f, received[Gamepad.InputSource.DPadDown]);
            Assert.Equal(1f, received[Gamepad.InputSource.DPadRight]);
        }
    }
}
