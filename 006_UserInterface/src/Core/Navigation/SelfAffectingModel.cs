/*
 * Is built from an object array passed to its only constructor.
 */
namespace UserInterface.Core.Navigation
{
    public class SelfAffectingModel
    {
        public SelfAffectingModel(object[] value0)
        {
        }
    }
}
