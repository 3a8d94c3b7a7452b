// Stand-in: marks a member that only the editor uses.
using System;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class EditorOnlyAttribute : Attribute
    {
    }
}
