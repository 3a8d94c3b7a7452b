/*
 * Settings components take named values through Apply, and ExporterSettingsComponent writes JSON
 * for each FileId. The test checks that a make setting lands in the GlfMakeConfig file under the
 * single dotted key "glf_make.useRemoteCacheByDefault". It also checks that ads and pointcut
 * settings appear only in the Glue file, in their own nested shape.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Engine
{
    public class SettingsTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void SettingsComponentsExportTheValuesAppliedToThem()
        {
            var settings = world.Root.AddGameObject(null, "Settings");
            var make = settings.AddComponent<MakeSettingsComponent>();
            var online = settings.AddComponent<OnlineLibsSettingsComponent>();
            var exporter = settings.AddComponent<ExporterSettingsComponent>();

            make.Apply("GlfMakeRemoteLocalCacheByDefault", false);
            // This layout is expected at ads.PopupPosition.Portrait.DefaultLayout in the Glue
            // export, with top read back as 0.9.
            var layout = new OnlineLibsSettingsComponent.AdsLayout { left = 0.1f, top = 0.9f };
            online.Apply("AdsPortraitDefaultLayout", layout);
            online.Apply("AdsFramesDelayAfterResume", 30);
            // The list is exported as the instantPointcut array, with "launch" as its first
            // element.
            online.Apply("CrmInstantPointcuts", new List<string> { "launch" });

            var glfMake = JObject.Parse(exporter.Export(ExporterSettingsComponent.FileId.GlfMakeConfig));
            Assert.False((bool)glfMake["glf_make.useRemoteCacheByDefault"]);
            // The ads settings stay out of the GlfMakeConfig file.
            Assert.Null(glfMake["ads"]);

            var glue = JObject.Parse(exporter.Export(ExporterSettingsComponent.FileId.Glue));
            Assert.Equal(0.9f, (float)glue["ads"]["PopupPosition"]["Portrait"]["DefaultLayout"]["top"]);
            Assert.Equal(30, (int)glue["ads"]["framesDelayAfterResume"]);
            Assert.Equal("launch", (string)glue["instantPointcut"][0]);
        }
    }
}
