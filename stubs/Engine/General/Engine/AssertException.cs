// Stand-in: the engine's exception for a broken assertion, with its reason.
using System;

namespace Ixtarex
{
    public class AssertException : Exception
    {
        public AssertException(string reason) : base(reason)
        {
        }
    }
}
