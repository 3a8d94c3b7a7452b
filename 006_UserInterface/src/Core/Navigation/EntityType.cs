/*
 * Holds two untyped static values, MLBCatcher and MLBPlayer, both null until assigned.
 */
namespace UserInterface.Core.Navigation
{
    public class EntityType
    {
        public static object MLBCatcher { get; set; }

        public static object MLBPlayer { get; set; }
    }
}
