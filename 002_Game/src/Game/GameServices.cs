using Ixtarex.Engine;
using SharedComponents.Localization;

namespace Game
{
    /// <summary>The game's services as the baseball UI looks them up: the shared localisation.</summary>
    public static partial class GameServices
    {
        public static LocalisationService SharedLocalisationService { get; } = new LocalisationService();

        public class LocalisationService
        {
            /// <summary>The text of the id in the current language.</summary>
            public string GetFromRES(LocId id)
            {
                return LocalizationExtension.GetLocalizedString(id);
            }
        }
    }
}
