// Stand-in: the engine's fast member access, which its build-time weaver implements on marked classes
// (the *.Fast.cs files): a member is read or written by token and class level instead of by reflection.
namespace Ixtarex.Aspects
{
    public interface IFastAccess
    {
        /// <summary>Writes the member that token names in the class level steps above the caller.</summary>
        void SetFastValue(int token, int level, object value);

        /// <summary>Reads the member that token names in the class level steps above the caller.</summary>
        object GetFastValue(int token, int level);
    }
}
