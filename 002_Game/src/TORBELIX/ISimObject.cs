/*
 * Contract for simulation objects that expose an instance identifier.
 */
namespace TORBELIX
{
    public interface ISimObject
    {
        int GetInstanceID();
    }
}
