/*
 * Declares a nested struct whose constructor takes a point and a distance for a ray intersection.
 */
using Ixtarex.Engine;
namespace Game
{
   public partial class SimPlaneCollider
   {
       public struct RayIntersect
       {
           public RayIntersect(Vector3 point, float distance)
           {
           }
       }
   }
}
