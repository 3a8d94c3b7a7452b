// Stand-in: thrown when a FastAccess token names no member of the type.
using System;

namespace Ixtarex.Aspects
{
    public class FastAccessException : Exception
    {
        public FastAccessException(int token) : base("No member for FastAccess token " + token)
        {
            Token = token;
        }

        public int Token { get; }
    }
}
