/*
 * Holds one internal constant naming the native library, the same "__Internal" literal that
 * FairPlaySystem's DllImport declarations use.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Util;

namespace FairPlayFramework;

internal static class FairPlayManaged
{
    public const string DllName = "__Internal";
}
