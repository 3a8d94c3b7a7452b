/*
 * Supplies performance options read once from GameSettings.json. OnCreate makes an empty
 * dictionary and fills it from the "Options" object of that file before calling the base OnCreate.
 * The Options property exposes that same dictionary read-only, and every stored value is a boxed
 * int.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class OptionProviderComponent : Ixtarex.Engine.Component, Ixtarex.Engine.IPerformanceOptionProvider, Ixtarex.Aspects.IFastAccess
    {
        private const string SettingsFilename = "GameSettings.json";
        /// <summary>
        /// Null until OnCreate runs, so Options returns null before then.
        /// </summary>
        private Dictionary<string, object> Settings;

        #region FastAccessAspect Auto-generated
#pragma warning disable 0109
        new static private Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
#pragma warning restore 0109

        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (token + level)
            {
                default:
                    base.SetFastValue(token, level, value);
                    break;
            }
        }
        #endregion // FastAccessAspect Auto-generated

        public IReadOnlyDictionary<string, object> Options
        {
            get { return Settings; }
        }

        protected override void OnCreate()
        {
            Settings = new Dictionary<string, object>();
            LoadSettingsFromFile();

            base.OnCreate();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        private void LoadSettingsFromFile()
        {
            JObject file = JsonUtil.RootObject(SettingsFilename, null);
            // A null root leaves Settings empty and creation carries on.
            if (file == null)
            {
                return;
            }

            ParseAndMergeSettings(file, "Options");
        }

        private void ParseAndMergeSettings(JToken jsonFile, string settingsTokenName)
        {
            JToken settings;
            JObject jsonObject = jsonFile as JObject;
            // A root that is not a JSON object, or has no property with this name, adds nothing.
            if (jsonObject != null && jsonObject.TryGetValue(settingsTokenName, out settings))
            {
                foreach (JProperty jsonProp in settings.Children<JProperty>())
                {
                    // Keys are assigned, not added, so a name already present is overwritten. Each
                    // value goes through Convert.ToInt32, so {"Options": {"Quality": 2}} stores
                    // Quality = 2.
                    Settings[jsonProp.Name] = Convert.ToInt32(jsonProp.Value);
                }
            }
        }
    }
}
