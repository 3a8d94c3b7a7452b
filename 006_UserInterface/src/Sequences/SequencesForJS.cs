using System;

namespace UserInterface.Sequences
{
    public class SequencesForJS
    {
        public static Action<object, EventArgs> ChangeShowBannersValue { get; set; }

        public static Action<object, EventArgs> consumeProduct { get; set; }

        public static Action<object, EventArgs> featureConsumeProduct { get; set; }

        public static Action<object, EventArgs> featureRestoreGame { get; set; }

        public static Action<object, EventArgs> featureSaveGame { get; set; }
    }
}
