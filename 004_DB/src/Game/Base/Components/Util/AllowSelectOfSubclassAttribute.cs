using System;
using System.Runtime.CompilerServices;

namespace Game.Base.Components.Util
{
	/// <summary>
	/// An attribute to include and allow subclass types to be shown in the unity window (if it's an abstract class or a serializable property)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class AllowSelectOfSubclassAttribute : Attribute
	{
		/// <summary>
		/// Takes no arguments. AttributeUsage limits it to classes and properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AllowSelectOfSubclassAttribute()
		{
		}
	}
}
