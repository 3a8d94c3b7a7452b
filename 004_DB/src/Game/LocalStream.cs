using System;
using JetBrains.Annotations;
using System.Runtime.CompilerServices;

namespace Game
{
	/// <summary>
	/// Path and UseCache are static, so one value applies to every LocalStream.
	/// </summary>
	public class LocalStream
	{
		public delegate void BoolCallback(Boolean result);

		/// <summary>
		/// Defines how the Stream read and write methods operate
		/// </summary>
		public enum EncryptionMode
		{
			/// <summary>
			/// No encryption is applied
			/// </summary>
			Plain,

			/// <summary>
			/// Internal algorithm processes the data
			/// </summary>
			Encode
		}

		public static String Path { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }

		private static Boolean UseCache { [MethodImpl(MethodImplOptions.NoInlining)][UsedImplicitly] get; }
	}
}
