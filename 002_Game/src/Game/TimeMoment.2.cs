/*
 * Declares TimeMoment as a Moment subclass that adds no members.
 */
namespace Game
{
	public class TimeMoment : Moment
	{
	}
}
