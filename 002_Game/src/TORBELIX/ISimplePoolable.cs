/*
 * Minimal contract for poolable objects: a single Destroy call.
 */
namespace TORBELIX
{
    public interface ISimplePoolable
    {
        void Destroy();
    }
}
