using System;
using System.Runtime.CompilerServices;

namespace Game
{
	/// <summary>
	/// Class for generating Cyclic Redundancy Checksum (CRC) 32-bit value.
	/// 
	/// - Purpose: Getting a small fixed-length checksum of binary dataset.
	/// </summary>
	public class Crc32
	{
		/// <summary>
		/// Generator polynomial (modulo 2) value.
		/// </summary>
		private const UInt32 s_generator = 0xEDB88320;

		/// <summary>
		/// Map of calculated values for 8 bits (byte)
		/// </summary>
		private readonly UInt32[] m_checksumTable;

		/// <summary>
		/// m_checksumTable is readonly, so only a constructor can assign it. Any table setup has to
		/// happen here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Crc32()
		{
		}
	}
}
