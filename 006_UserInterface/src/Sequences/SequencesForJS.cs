using System;

namespace UserInterface.Sequences
{
    /// <summary>
    /// The sequences the web build's page runs when the bridges report a purchase, a save, a restore
    /// or an ad closing; in this build no page is attached, so they have nothing to run.
    /// </summary>
    public class SequencesForJS
    {
        public static void ChangeShowBannersValue(object sender, EventArgs e)
        {
        }

        public static void consumeProduct(object sender, EventArgs e)
        {
        }

        public static void featureConsumeProduct(object sender, EventArgs e)
        {
        }

        public static void featureRestoreGame(object sender, EventArgs e)
        {
        }

        public static void featureSaveGame(object sender, EventArgs e)
        {
        }
    }
}
