// Stand-in: marks a member that a template reload leaves as it is.
using System;

namespace Ixtarex.Templates
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TemplateNoUpdateAttribute : Attribute
    {
    }
}
