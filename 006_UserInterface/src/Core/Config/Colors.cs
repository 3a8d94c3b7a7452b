using System.Runtime.CompilerServices;

namespace UserInterface.Core.Config {
	// All colors are expressed as 3-byte hex in the form of RRGGBB
	public class Colors {
		/// <summary>
		/// Values carry no alpha byte. For example, Red 0xFF0000 is R 255, G 0, B 0.
		/// </summary>
		public const uint Black  = 0x000000;
		public const uint Blue   = 0x8892C8;
		public const uint Purple = 0x9698F4;
		public const uint White  = 0xEAECF6;
		public const uint Yellow = 0xFFDD76;
		public const uint Red    = 0xFF0000;
		public const uint Green  = 0x00ff00;

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public Colors() {
		}
	}

}
