/*
 * Declares an empty public class with no members or behavior.
 */
namespace Ixtarex.Casper
{
    public class CasperDll
    {
    }
}
