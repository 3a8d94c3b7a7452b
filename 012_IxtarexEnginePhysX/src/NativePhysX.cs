using Ixtarex.Engine.Core;

namespace Ixtarex.Engine.PhysX
{
	/// <summary>
	/// Not to be used outside the Engine
	/// </summary>
	internal static class NativePhysX
	{
		/// <summary>
		/// Native library name used when resolving the PhysX bindings.
		/// </summary>
		public const string DllName = "NativePhysX";
	}
}
