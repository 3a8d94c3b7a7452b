// Stand-in: the engine's character animator (built with the parts: its base, BaseAnimatorComponent,
// is in 009).
using System.Collections.Generic;

namespace Ixtarex.Engine
{
	/// <summary>
	/// The animator of a character: it runs the state machines of the animation graph named by
	/// DatabasePath, with the package and root state machine chosen, driven by named variables and
	/// raised events. The graphs are missing data: the state machines and packages are the names
	/// added to StateMachines and Packages, and a variable gets its index when first asked for. The
	/// animator keeps the values set and the events raised.
	/// </summary>
	public class AnimatorComponent : BaseAnimatorComponent
	{
		private readonly List<string> variables = new List<string>();
		private readonly Dictionary<int, object> values = new Dictionary<int, object>();

		public string DatabasePath { get; set; }
		public string Character { get; set; }
		public string AnimationPackage { get; set; }
		public string RootStateMachine { get; set; }

		public List<string> StateMachines { get; } = new List<string>();
		public List<string> Packages { get; } = new List<string>();

		/// <summary>The events raised, oldest first.</summary>
		public List<string> RaisedEvents { get; } = new List<string>();

		public uint GetAnimationStateMachineCount() { return (uint)StateMachines.Count; }
		public string GetAnimationStateMachineName(uint index) { return StateMachines[(int)index]; }
		public uint GetAnimationPackageCount() { return (uint)Packages.Count; }
		public string GetAnimationPackageName(uint index) { return Packages[(int)index]; }

		/// <summary>The index of the named variable.</summary>
		public int GetVariableIndex(string name)
		{
			int index = variables.IndexOf(name);
			if (index < 0)
			{
				variables.Add(name);
				index = variables.Count - 1;
			}
			return index;
		}

		public void SetBoolValue(int index, bool value) { values[index] = value; }
		public void SetFloatValue(int index, float value) { values[index] = value; }
		public void SetIntValue(int index, int value) { values[index] = value; }
		public void SetUIntValue(int index, uint value) { values[index] = value; }
		public void SetStringValue(int index, string value) { values[index] = value; }
		public void SetVector2Value(int index, Vector2 value) { values[index] = value; }
		public void SetVector3Value(int index, Vector3 value) { values[index] = value; }
		public void SetQuaternionValue(int index, Quaternion value) { values[index] = value; }
		public void SetColorValue(int index, Color value) { values[index] = value; }

		public void RaiseEvent(string eventName)
		{
			RaisedEvents.Add(eventName);
		}
	}
}
