using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using Connection = Ixtarex.Sequences.Connection;
using SharedComponents.Sequencer;
using Xunit;

namespace Tests.SharedComponents
{
    /// <summary>The 005 sequence blocks run on the engine's sequence blocks: their parameters are read
    /// from their connections, their results set on theirs, and the flow goes on through an output.</summary>
    public class SequencerTests
    {
        private class Context : IScriptContext
        {
            public float DeltaTime { get; set; }
        }

        public enum Weather { Sun, Rain, Snow }

        private static Connection Named(ActionBlock block, string name)
        {
            return block.Connections.Single(c => c.Name == name);
        }

        private static string Run(ActionBlock block, object into = null, float deltaTime = 0)
        {
            var result = new RunResult();
            block.Run(block.Connections.First(c => c.Type == ConnectionType.In), new Context { DeltaTime = deltaTime }, result);
            return result.NextConnection?.Name;
        }

        [Fact]
        public void MathBlocksComputeTheirResults()
        {
            var lerp = new Lerp();
            Named(lerp, "From").Value = 2f;
            Named(lerp, "To").Value = 6f;
            Named(lerp, "Lerp").Value = 0.5f;
            Assert.Equal("out", Run(lerp));
            Assert.Equal(4f, Named(lerp, "Lerped Value").Value);
            Named(lerp, "Lerp").Value = 1.5f;
            Run(lerp);
            Assert.Equal(6f, Named(lerp, "Lerped Value").Value);
            lerp.Clamp = false;
            Run(lerp);
            Assert.Equal(8f, Named(lerp, "Lerped Value").Value);

            var axis = new Vector2AxisSelect { TargetElement = Vector2AxisSelect.VectorElements.c_y };
            Named(axis, "Vector2").Value = new Vector2(3, 7);
            Assert.Equal("out", Run(axis));
            Assert.Equal(7f, Named(axis, "Axis Value").Value);

            // 90 degrees a second about Y, over a 0.5 s frame: 45 degrees.
            var rotate = new RotateQuaternion { TimeScaleRotation = RotateQuaternion.TimeScaling.c_deltaTime };
            Named(rotate, "in_Quaternion").Value = Quaternion.Identity;
            Named(rotate, "Axis_Of_Rotation").Value = Vector3.UnitY;
            // The amount is no connection: the block's data sets it, as here.
            var amount = (SequenceProperty<float>)typeof(RotateQuaternion).GetField("m_inputRotationAmount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rotate);
            amount.Constant = 90f;
            Assert.Equal("out", Run(rotate, deltaTime: 0.5f));
            var rotated = (Quaternion)Named(rotate, "Rotated Quaternion").Value;
            Assert.Equal(1, Quaternion.Dot(Quaternion.FromAxisAndAngleDegrees(Vector3.UnitY, 45), rotated), 4);
        }

        [Fact]
        public void EnumBlocksKeepTheValidNamesAndBranchOnThem()
        {
            var type = new EnumTypeField(typeof(Weather).AssemblyQualifiedName);

            // As the block's data sets it: a name without a value gets the name's value, a value
            // without a name the value's name, and what is neither is dropped.
            var weatherSwitch = new EnumSwitch
            {
                EnumType = type,
                Outputs = new List<string> { "Rain", "Fog", "" },
                EnumValueList = new List<string> { "", "5", "2" },
            };
            Assert.Equal(new[] { "Rain", "Snow" }, weatherSwitch.Outputs);
            Assert.Equal(new[] { "1", "2" }, weatherSwitch.EnumValueList);
            weatherSwitch.Init();
            var value = Named(weatherSwitch, "valueToCompare");
            value.Value = Weather.Snow;
            Assert.Equal("Snow", Run(weatherSwitch));
            value.Value = "Rain";
            Assert.Equal("Rain", Run(weatherSwitch));
            value.Value = Weather.Sun;
            Assert.Equal("default", Run(weatherSwitch));

            var compare = new EnumListCompare { EnumType = type, EnumNameList = new List<string> { "Sun", "Snow" }, EnumValueList = new List<string> { "", "" } };
            var input = Named(compare, "Input Enum");
            input.Value = Weather.Snow;
            Assert.Equal("Contains Connection", Run(compare));
            input.Value = new EnumValueField("Rain");
            Assert.Equal("Does Not Contain Connection", Run(compare));
            // An empty pick leaves the flow where it is.
            input.Value = new EnumValueField("");
            Assert.Null(Run(compare));

            compare.FillListWithOptions = true;
            Assert.Equal(new[] { "Sun", "Rain", "Snow" }, compare.EnumNameList);
            input.Value = Weather.Rain;
            Assert.Equal("Contains Connection", Run(compare));
        }
    }
}
