
/*
 * One static Call taking a string, two objects and two ints named token and level.
 */
namespace UserInterface.Menus
{
    public class TransformContainer
    {
        public static void Call(string value0, object value1, int token, int level, object valueValue)
        {
        }
    }
}
