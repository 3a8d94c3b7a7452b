namespace Ixtarex.VSS
{
    /// <summary>
    /// Module marker of the native VSS sound framework; declares no members.
    /// </summary>
    public class NativeVSSFrameworkDll
    {
    }
}
