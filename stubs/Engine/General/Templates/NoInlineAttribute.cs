// Stand-in: marks a template member that the engine's template compiler keeps as a call.
using System;

namespace Ixtarex.Templates
{
    [AttributeUsage(AttributeTargets.All)]
    public class NoInlineAttribute : Attribute
    {
    }
}
