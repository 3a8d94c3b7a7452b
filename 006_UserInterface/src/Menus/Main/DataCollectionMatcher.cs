/*
 * Tests data collection against packed app information and a bool, returning an untyped result.
 */
namespace UserInterface.Menus.Main
{
    public class DataCollectionMatcher
    {
        public static object DataCollectionTester(AppInformationForCasper appForCasper, bool value1)
        {
            return default;
        }
    }
}
