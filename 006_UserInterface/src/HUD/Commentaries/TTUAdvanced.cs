/*
 * Offers two static formatters, GetHeightInFormat and GetWeightInFormat, each taking two untyped
 * values and returning a string.
 */
namespace UserInterface.HUD.Commentaries
{
    public class TTUAdvanced
    {
        public static string GetHeightInFormat(object tTU_Profile_Height, object height)
        {
            return default;
        }

        public static string GetWeightInFormat(object tTU_Profile_Weight, object weight)
        {
            return default;
        }
    }
}
