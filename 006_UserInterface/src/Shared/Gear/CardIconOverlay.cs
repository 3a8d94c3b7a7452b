/*
 * Overlay clip on a card that exposes its circle, overlay and progress-bar backing clips to
 * token-based access; CardButton sets their frames by rarity and shows or hides them. Unmapped
 * names and deeper levels go to MovieClip one level down, the same chain that CardIcon uses.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Shared.Gear
{
	public class CardIconOverlay : MovieClip, IFastAccess
	{
		public MovieClip circleBacking;
		public MovieClip overlayBacking;
		public MovieClip progressBarBacking;

		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        #region IFastAccess
        // implements IFastAccess.SetFastValue, calls SetFastValue with the first free level */
        void IFastAccess.SetFastValue(int token, int level, object value)
		{
            // Level 0 means a field of this class; any higher level belongs to a base class, so
            // one level is removed before the call is forwarded.
            if (level > 0)
				base.SetFastValue(token, level - 1, value);
			else
			{
				switch (token)
				{
					case 1:
						this.circleBacking = (MovieClip)value;
						break;
					case 2:
						this.overlayBacking = (MovieClip)value;
						break;
					case 3:
						this.progressBarBacking = (MovieClip)value;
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
					case 1 : return (this.circleBacking);
					case 2 : return (this.overlayBacking);
					case 3 : return (this.progressBarBacking);
					default : throw new FastAccessException(token);
				}
			}
		}

		/* Returns the token that maps the specified field. */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		new protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			int token;

			// Tokens 1 to 3 match the switch cases in SetFastValue and GetFastValue, so a new
			// field needs an entry in all three places.
			if (__FastAccessMap == null)
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardIconOverlay", "circleBacking")] = 1,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardIconOverlay", "overlayBacking")] = 2,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Gear.CardIconOverlay", "progressBarBacking")] = 3
				};

			// For example, overlayBacking at level 2 gives 2 | 0x02000000, and an unmapped name at
			// level 0 comes back from MovieClip resolved at level 1.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
				token = MovieClip.__ExpandFastAccessData(fastTokenKey, level + 1);
			else
				token |= (level << 24);

			return (token);
		}

		#endregion
	}
}
