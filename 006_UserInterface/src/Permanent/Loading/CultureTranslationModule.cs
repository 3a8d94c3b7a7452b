/*
 * Holds one static settable Vector3, named Instance.
 */
using Ixtarex.Engine;

namespace UserInterface.Permanent.Loading
{
    public class CultureTranslationModule
    {
        public static Vector3 Instance { get; set; }
    }
}
