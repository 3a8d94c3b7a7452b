/*
 * Declares an empty class in the Recast namespace with no members.
 */
using Ixtarex.Engine;


namespace Ixtarex.Recast {
	public class NativeRecastDll {
    }
}
