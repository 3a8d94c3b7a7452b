// Stand-in: marks a member that sequences and scripts may reach.
using System;

namespace Ixtarex.Sequences
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ScriptableAttribute : Attribute
    {
    }
}
