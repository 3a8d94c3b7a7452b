/*
 * Card icon clip that exposes one child clip, rarityBackground, to token-based field access and
 * passes every other name to MovieClip. A name that MovieClip resolves comes back one level
 * deeper. SetFastValue and GetFastValue each strip one level per hop, so a token built at level 1
 * reaches MovieClip at level 0.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Shared.Gear
{
	public class CardIcon : MovieClip, IFastAccess
	{
		public MovieClip rarityBackground;

		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        #region IFastAccess
        // implements IFastAccess.SetFastValue, calls SetFastValue with the first free level */
        void IFastAccess.SetFastValue(int token, int level, object value)
		{
            if (level > 0)
				base.SetFastValue(token, level - 1, value);
			else
			{
				switch (token)
				{
					case 1:
						this.rarityBackground = (MovieClip)value;
						break;

					default : throw new FastAccessException(token);
				}
			}
		}

		// implements IFastAccess.GetFastValue, calls GetFastValue with the first free level */
		object IFastAccess.GetFastValue(int token, int level)
		{
			if (level > 0)
				return (base.GetFastValue(token, level - 1));
			else
			{
				switch (token)
				{
					case 1 : return (this.rarityBackground);
					default : throw new FastAccessException(token);
				}
			}
		}

		/* Returns the token that maps the specified field. */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		new protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			int token;

			if (__FastAccessMap == null)
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardIcon", "rarityBackground")] = 1
				};

			// A name not mapped here is resolved by MovieClip at level + 1, so its token already
			// carries the deeper level. A mapped name gets the current level in bits 24 and up, so
			// rarityBackground at level 0 gives 1.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
				token = MovieClip.__ExpandFastAccessData(fastTokenKey, level + 1);
			else
				token |= (level << 24);

			return (token);
		}

		#endregion
	}
}
