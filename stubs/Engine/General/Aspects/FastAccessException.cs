// Stand-in: thrown by woven fast access code for a token that the class does not know.
using System;

namespace Ixtarex.Aspects
{
    public class FastAccessException : Exception
    {
        public FastAccessException(int token)
            : base("Unknown fast access token 0x" + token.ToString("X8"))
        {
            Token = token;
        }

        public int Token { get; }
    }
}
