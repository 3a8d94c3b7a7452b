// Stand-in: the editor shows the marked value as a radius.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class RadiusAttribute : Attribute
    {
    }
}
