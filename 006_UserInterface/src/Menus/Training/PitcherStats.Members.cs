/*
 * The pitcher stats' name label: a replaceable object holding one text.
 */
namespace UserInterface.Menus.Training
{
    partial class PitcherStats
    {
        public PitcherStats.Name_txtData name_txt { get; set; }

        public class Name_txtData
        {
            public string text { get; set; }
        }
    }
}
