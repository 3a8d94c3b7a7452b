/*
 * Unpacks a byte list of movement data for several players and copies each slice into the matching
 * player's optionally synchronized property. Parsing happens only when the RemoteCall check
 * returns false. Players are looked up in the gameplay session component fetched in OnStart, and
 * each entry's sync option decides, through SyncCost, how many payload bytes follow. The
 * IFastAccess members read and write the two fields by token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Newtonsoft.Json;
using Game;
using Game.Components.Online.OptionalSynchronization;

namespace TORBELIX.sim
{
    public class PlayerMovementSynchronisationComponent : Component, IFastAccess
    {
        List<byte> _data = new List<byte>(1024);
        GameplaySessionComponent gameplay;

        [Remote(RemoteAttribute.Permission.Authority, RemoteAttribute.Permission.Anyone)]
        public void UpdateAllPlayersMovementData(List<byte> data)
        {
            if (this.RemoteCall(true, nameof(UpdateAllPlayersMovementData)).CheckAndInvoke(data) == false)
            {
                if (data == null)
                {
                    return;
                }

                // Each entry is a 2-byte player id, a 1-byte sync option, then SyncCost() payload
                // bytes. Example: 7 bytes with a cost of 4 read the id from 0–1, the option from 2
                // and the payload from 3–6, leaving index at 7 and ending the loop.
                int index = 0;
                while (index < data.Count)
                {
                    if (data.Count - index < 3)  //incomplete entry header, ignores the rest of the packet
                    {
                        // This return and every later one drop the rest of the packet, while
                        // properties already set by earlier entries keep their new values.
                        return;
                    }

                    // BitConverter reads the two bytes in the machine's byte order.
                    short playerId = BitConverter.ToInt16(data.GetRange(index, 2).ToArray(), 0);
                    index += 2;

                    var syncTypeByte = (MovementSyncOptions)data[index++];
                    if (gameplay.PlayerLookup.ContainsKey(playerId) == false)  //if we havent received registerPlayer from the Authority yet, ignores packet
                    {
                        return;
                    }

                    var player = gameplay.PlayerLookup[playerId];

                    if (player.m_syncManager.optionalSyncedProperties.ContainsKey(syncTypeByte) == false)
                    {
                        return;
                    }

                    int byteCount = player.m_syncManager.optionalSyncedProperties[syncTypeByte].SyncCost();
                    // A negative cost, or one larger than the bytes left, drops the packet; a cost
                    // of zero assigns an empty list and moves on to the next entry.
                    if (byteCount < 0 || byteCount > data.Count - index)
                    {
                        return;
                    }
                    ((IOptionallySynchronizedComponent)player.m_syncManager.optionalSyncedProperties[syncTypeByte]).ValueByteArray = data.GetRange(index, byteCount);
                    index += byteCount;
                }
            }
        }

        public override void OnStart()
        {
            // The packet parser dereferences gameplay, so it depends on this lookup having run.
            gameplay = World.GetGlobalComponent<Game.GameplaySessionComponent>();
        }

        public override void OnUpdate()
        {
             
        }

        #region IFastAccess

        static class TokenTable
        {
            public const int Data = 1;
            public const int Gameplay = 2;
        }

        /// <summary>
        /// Level 0 handles this class's own fields; any other level goes to the base with the level
        /// reduced by one. A value of the wrong type throws InvalidCastException.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if(level!=0)
                base.SetFastValue(token, level-1, value);
            else switch(token)
            {
                case TokenTable.Data:
                    this._data = (List<byte>)value;
                    break;
                case TokenTable.Gameplay:
                    this.gameplay = (GameplaySessionComponent)value;
                    break;
                default:
                    throw new FastAccessException(token);
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            if(level!=0)
                return base.GetFastValue(token, level-1);
            else switch(token)
            {
                case TokenTable.Data:
                    return this._data;
                case TokenTable.Gameplay:
                    return this.gameplay;
                default:
                    throw new FastAccessException(token);
            }
        }

        static readonly System.Collections.Generic.Dictionary<FastTokenKey,int>  __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey,int>(2){{new FastTokenKey("[Game.dll]TORBELIX.sim.PlayerMovementSynchronisationComponent","_data"),TokenTable.Data},{new FastTokenKey("[Game.dll]TORBELIX.sim.PlayerMovementSynchronisationComponent","gameplay"),TokenTable.Gameplay}};
        new protected static int TokenLookUp(FastTokenKey fastTokenKey, int level)
        {
            int token;
            // A miss asks Component at level+1; a hit ORs the level into bits 24 and up, so at
            // level 0 _data resolves to 1.
            if(!__FastAccessMap.TryGetValue(fastTokenKey,out token)) token=Ixtarex.Engine.Component.TokenLookUp(fastTokenKey,level+1);
            else token|=level<<24;
            return token;
        }

        #endregion

    }
}
