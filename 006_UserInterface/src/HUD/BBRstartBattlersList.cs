/*
 * Holds ten battler rows and fills them from a list of players paired with integer values. reInit
 * sorts the players highest value first, then walks the rows in order. Each of the first
 * starting_count rows gets a "P" label, a place, an avatar, a name and the value; every remaining
 * row is blanked. The rows reach their fields through SetFastValue by integer token. reInit
 * indexes players and battlersList by the same position, so the two must line up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine.Managers;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Messages;

namespace UserInterface.HUD
{
    public partial class BBRstartBattlersList : MovieClip, IFastAccess
    {
	#region Fields
        /// <summary>
        /// Row clips assigned by SetFastValue, one token per field.
        /// </summary>
        public BBRstartBattlersListItem battler0;
        public BBRstartBattlersListItem battler1;
        public BBRstartBattlersListItem battler2;
        public BBRstartBattlersListItem battler3;
        public BBRstartBattlersListItem battler4;
        public BBRstartBattlersListItem battler5;
        public BBRstartBattlersListItem battler6;
        public BBRstartBattlersListItem battler7;
        public BBRstartBattlersListItem battler8;
        public BBRstartBattlersListItem battler9;

        /// <summary>
        /// Rows in display order; reInit reads the player at the same index as each row, so this
        /// list must be non-null before reInit runs.
        /// </summary>
        private List<BBRstartBattlersListItem> battlersList = null;
	#endregion

	#region  Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BBRstartBattlersList()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void initList(System.Object param)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void reInit(List<KeyValuePair<PlayerRoyalInfo, int>> players, string myPlayerID, int starting_count, bool dropped, List<string> kicked)
    {
        // A full list of ten and any shorter list both sort descending by value.
        // Example: 30, 10, 20 becomes 30, 20, 10, and ten values run highest first. Sort changes
        // the caller's list in place and is not stable, so equal values may swap.
        if (players.Count == 10)
        {
            players.Sort(delegate (KeyValuePair<PlayerRoyalInfo, int> pair1, KeyValuePair<PlayerRoyalInfo, int> pair2) {
                // Negating CompareTo flips the ascending int order into descending.
                return -pair1.Value.CompareTo(pair2.Value);
            });
        }
        else
        {
            players.Sort(delegate (KeyValuePair<PlayerRoyalInfo, int> pair1, KeyValuePair<PlayerRoyalInfo, int> pair2) {
                return -pair1.Value.CompareTo(pair2.Value);
            });
        }

        // The loop runs over every row rather than over players, so players needs at least as many
        // entries as the smaller of starting_count and the row count, or indexing throws. Example:
        // starting_count 3 with ten rows gives P1 to P3 at places 1 to 3 and blanks rows 3 to 9.
        for (int i = 0; i < battlersList.Count; i++)
        {
            if (i < starting_count)
            {
                battlersList[i].init(dropped, "P" + (i + 1), i + 1, players[i].Key.Avatar, players[i].Key.Name, players[i].Value);
            }
            else
            {
                // A blank row gets an empty label, place -1, a null avatar, an empty name and zero
                // points.
                battlersList[i].init(dropped, "", -1, null, "", 0);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Unknown tokens are ignored; a value that is not a BBRstartBattlersListItem throws at the
        // cast.
        switch(token)
        {
            case 398236063:
            {
                battler0 = (BBRstartBattlersListItem) value;
                break;
            }
            case -238902791:
            {
                battler1 = (BBRstartBattlersListItem) value;
                break;
            }
            case -303765065:
            {
                battler2 = (BBRstartBattlersListItem) value;
                break;
            }
            case -5031142:
            {
                battler3 = (BBRstartBattlersListItem) value;
                break;
            }
            case 176226452:
            {
                battler4 = (BBRstartBattlersListItem) value;
                break;
            }
            case 71046762:
            {
                battler5 = (BBRstartBattlersListItem) value;
                break;
            }
            case -128618079:
            {
                battler6 = (BBRstartBattlersListItem) value;
                break;
            }
            case -241260158:
            {
                battler7 = (BBRstartBattlersListItem) value;
                break;
            }
            case -46164051:
            {
                battler8 = (BBRstartBattlersListItem) value;
                break;
            }
            case 590386242:
            {
                battler9 = (BBRstartBattlersListItem) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion
}
}
