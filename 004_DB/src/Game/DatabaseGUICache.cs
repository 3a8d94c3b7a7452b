/*
 * Empty holder type; DatabaseComponent creates a new one on every load.
 */
using DB;

namespace Game
{
	public class DatabaseGUICache
	{
	}
}
