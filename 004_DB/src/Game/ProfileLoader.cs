/*
 * Pairs a loader delegate with an upgrade delegate. The loader builds a BBRPlayerProfileData from
 * JSON text, the Database and a local profile string, and the upgrade maps one profile to another.
 * The pairs are held in a SortedDictionary in ascending key order, next to Newtonsoft serializer
 * settings.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Game
{
    public class ProfileLoader
    {
        // the int is the profile version associated with the delegates
        SortedDictionary<int, (LoaderDelegate, UpgradeDelegate)> m_loaders;
        JsonSerializerSettings settings;

        public ProfileLoader()
        {
        }

        delegate BBRPlayerProfileData LoaderDelegate(string json, DB.Database db, string localProfile);
        delegate BBRPlayerProfileData UpgradeDelegate(BBRPlayerProfileData profile);
    }
}
