/*
 * Marks a spawn location in the editor with a green node built from a blue box template, and
 * otherwise inherits the behaviour of SimLocationComponent. Its fast-access members expose the two
 * editor properties by token for reading only.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace TORBELIX.sim
{
    /// <summary>
    /// Represents a player spawn location.
    /// </summary>
    public sealed class PlayerSpawnLocationComponent : SimLocationComponent, IFastAccess
    {
        protected override Color32 EditorNodeColour
        {
            get
            {
                return Color32.Green;
            }
        }
        protected override string EditorNodeTemplateString
        {
            get
            {
                return "Templates/Editor/EditorNodeBoxBlue.tx";
            }
        }

        #region IFastAccess

        static class TokenTable
        {
            public const int EditorNodeColour = 1;
            public const int EditorNodeTemplateString = 2;
        }

        /// <summary>
        /// Writes at level 0 are silently ignored because both properties are read-only; only other
        /// levels reach the base.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if(level!=0)
                base.SetFastValue(token, level-1, value);
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            if(level!=0)
                return base.GetFastValue(token, level-1);
            else switch(token)
            {
                case TokenTable.EditorNodeColour:
                    return this.EditorNodeColour;
                case TokenTable.EditorNodeTemplateString:
                    return this.EditorNodeTemplateString;
                // Any other level-0 token throws FastAccessException.
                default:
                    throw new FastAccessException(token);
            }
        }

        static readonly System.Collections.Generic.Dictionary<FastTokenKey,int>  __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey,int>(2){{new FastTokenKey("[Game.dll]TORBELIX.sim.PlayerSpawnLocationComponent","EditorNodeColour"),TokenTable.EditorNodeColour},{new FastTokenKey("[Game.dll]TORBELIX.sim.PlayerSpawnLocationComponent","EditorNodeTemplateString"),TokenTable.EditorNodeTemplateString}};
        new protected static int TokenLookUp(FastTokenKey fastTokenKey, int level)
        {
            int token;
            // A key not in this map is resolved by SimLocationComponent at level+1; a match gets
            // the level ORed into bits 24 and up.
            if(!__FastAccessMap.TryGetValue(fastTokenKey,out token)) token=SimLocationComponent.TokenLookUp(fastTokenKey,level+1);
            else token|=level<<24;
            return token;
        }

        #endregion
    }
}
