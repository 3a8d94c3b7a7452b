// Stand-in: the engine's mark of a field or member that its inspector and state saving reach by
// FastAccess ([Fast]). Its callers share no namespace, so it stands in the global namespace, where
// every file finds it.
using System;

[AttributeUsage(AttributeTargets.All)]
public class FastAttribute : Attribute
{
}
