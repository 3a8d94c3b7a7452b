/*
 * Localized text box with no fields of its own. Its token map is empty, so every name resolves
 * through LocalizedTextBox one level deeper, and any level 0 token throws. The constructor passes
 * null to the base text box.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Shared.Gear
{
	public class LockedText : LocalizedTextBox, IFastAccess
	{
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

		public LockedText() : base(null)
		{}
		#region IFastAccess
		// implements IFastAccess.SetFastValue, calls SetFastValue with the first free level */
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// Only base-class tokens are valid here, so a level 0 call always ends in the
			// exception below.
			if (level > 0)
				base.SetFastValue(token, level - 1, value);
			else
			{
				switch (token)
				{
					default: throw new Ixtarex.Aspects.FastAccessException(token);
				}
			}
		}

		// implements IFastAccess.GetFastValue, calls GetFastValue with the first free level */
		object IFastAccess.GetFastValue(int token, int level)
		{
			if (level > 0) return base.GetFastValue(token, level - 1);
			else
			{
				switch (token)
				{
					default : throw new Ixtarex.Aspects.FastAccessException(token);
				}
			}
		}

		/* Returns the token that maps the specified field. */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		new protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			int token;

			if (__FastAccessMap == null)
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>();

			// The empty map never matches, so this always defers to LocalizedTextBox with level +
			// 1.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
				token = LocalizedTextBox.__ExpandFastAccessData(fastTokenKey, level + 1);
			else
				token |= (level << 24);

			return (token);
		}

		#endregion

	}
}
