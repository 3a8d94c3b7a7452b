/*
 * Declares an empty public class with no members.
 */
namespace Ixtarex.Engine.PhysX
{
    public class NativePhysXDll
    {
    }
}
