using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace Game
{
	/// <summary>
	/// A struct to define simple gird coordinates.
	/// </summary>
	[Serializable]
	public struct Coord
	{
		/// <summary>
		/// Public mutable fields on a value type: a copied Coord changes independently of the
		/// original.
		/// </summary>
		public Int32 X;
		public Int32 Y;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Coord(Int32 x, Int32 y)
		{
			X = x;
			Y = y;
		}
	}
}
