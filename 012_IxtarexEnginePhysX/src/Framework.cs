using Ixtarex.Engine.Core;
using Ixtarex.Engine.Math;
using Ixtarex.Logs;

namespace Ixtarex.Engine.PhysX
{
	/// <summary>
	/// Not to be used outside the Engine
	/// </summary>
	internal static class Framework
	{
		/// <summary>
		/// Category name shared by physics log messages.
		/// </summary>
		public const string LogCategory = "Physics";
	}
}
