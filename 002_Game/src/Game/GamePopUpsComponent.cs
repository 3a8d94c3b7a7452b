/*
 * Extends the pop-ups component with a handler that hides the pop-up when the client starts
 * connecting to a server. It also adds a fast-access layer with no properties of its own: at level
 * 0 reads return null and writes do nothing, while deeper levels go to the base with the level
 * reduced by one.
 */
using System;
using Ixtarex.Aspects;
using Game;
using Ixtarex.Engine;

namespace Game
{
    class GamePopUpsComponent : PopUpsComponent, IFastAccess
    {
		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

		private void Client_StartConnectingToServer(object sender, EventArgs e)
		{
			HidePopup();
		}

		#region IFastAccess implementation

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			if (level == 0)
			{
				int _ = token; // pacify the compiler that complains if there are no cases generated
			}
			else
			{
				base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
			}
		}

		object IFastAccess.GetFastValue(int token, int level)
		{
			int _;
			object returnValue = null;
			if (level != 0)
			{
				returnValue = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
			}
			else
			{
				_ = token;
			}
			return returnValue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected static int btp(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null)
			{
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>(0);
            }
			int value;
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out value))
			{
				value = Ixtarex.Engine.PopUpsComponent.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
			}
			else
			{
				value |= level << 24;
			}
			return value;
		}

		#endregion
	}

}
