using System.Collections.Generic;
using System.Globalization;
using Game;
using Ixtarex.Engine;
using SharedComponents.Localization;
using Xunit;

namespace Tests.SharedComponents
{
    public class LocalizationTests : System.IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
            LocId.TextSource = null;
        }

        [Fact]
        public void TheClientsLocalizationComponentGivesTextsAndTellsOfANewLanguage()
        {
            var localization = world.GlobalComponents.AddComponent<GameLocalizationComponent>();
            Assert.Same(localization, LocalizationManager.LocalizationComponent);

            var changes = new List<string>();
            LocalizationManager.LocalizationComponent.LanguageChanged += (from, to) => changes.Add(to.Name);
            localization.Culture = new Culture("fr-FR");
            localization.Culture = new Culture("fr-FR");
            Assert.Equal(new[] { "fr-FR" }, changes);
            Assert.Equal(1234.5.ToString("#,##0.##", CultureInfo.GetCultureInfo("fr-FR")), LocalizationManager.LocalizationComponent.FormatNumber(1234.5));

            // A LocId's text in the current language, with its arguments in place; a key without
            // a text gives back the key; DebugShowIds puts the id in front.
            LocId.TextSource = id => id.Key == "Menus.Kills" && localization.Culture.Name == "fr-FR" ? "{0} éliminations" : null;
            Assert.Equal("3 éliminations", LocalizationExtension.GetLocalizedString(new LocId("Menus.Kills"), 3));
            Assert.Equal("Menus.Missing", LocalizationExtension.GetLocalizedString(new LocId("Menus.Missing")));
            LocalizationExtension.DebugShowIds = true;
            try
            {
                Assert.Equal("Menus.Kills|3 éliminations", LocalizationExtension.GetLocalizedString(new LocId("Menus.Kills"), 3));
            }
            finally
            {
                LocalizationExtension.DebugShowIds = false;
            }

            // A server world leaves the client's slot alone; destroying the client's clears it.
            var server = new World(null, true, false);
            server.GlobalComponents.AddComponent<GameLocalizationComponent>();
            Assert.Same(localization, LocalizationManager.LocalizationComponent);
            server.Dispose();
            world.GlobalComponents.RemoveComponent(localization);
            Assert.Null(LocalizationManager.LocalizationComponent);
        }
    }
}
