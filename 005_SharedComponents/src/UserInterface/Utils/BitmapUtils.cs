/*
 * Declares the BitmapUtils class, which has no members.
 */
using System.Runtime.CompilerServices;


namespace SharedComponents.UserInterface.Utils
{
    public class BitmapUtils
    {
    }
}
