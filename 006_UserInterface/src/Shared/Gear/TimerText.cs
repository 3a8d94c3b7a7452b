/*
 * Text box whose fast access holds no fields: SetFastValue ignores its input, and GetFastValue
 * returns null for any token and level.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Aspects;

namespace UserInterface.Shared.Gear
{
	public class TimerText : TextBox, IFastAccess
	{
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

		public TimerText() : base(null)
		{}

		#region IFastAccess
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		object IFastAccess.GetFastValue(int token, int level)
		{
			return null;
		}

		/* Returns the token that maps the specified field. */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			int token;

			if (__FastAccessMap == null)
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>();

			// The map is empty, so token stays 0 and the result is just the level shifted into the
			// high bits; level 2, for example, gives 0x02000000.
			__FastAccessMap.TryGetValue(fastTokenKey, out token);

			token |= (level << 24);

			return (token);
		}

		#endregion

	}
}
