using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace JeevesFramework
{
	public class ClientLibDll
	{
		// Not sure if this is required, based on here: https://github.com/mono/linker/wiki/Preserving-reflected-members#manual-preserve
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClientLibDll()
		{
		}
	}
	
	internal static class JeevesManaged
	{
		/// <summary>
		/// Native calls bind to symbols statically linked into the app binary.
		/// </summary>
		public const string DllName = "__Internal";
	}
}
