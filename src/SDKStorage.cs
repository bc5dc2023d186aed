/*
 * Reads ThirdPartyConfig.json from the persistent data path into a map from service name to typed
 * settings, and deletes that file. LoadConfigInfo parses the file as one JSON object and turns
 * each property into the class that ConfigInfoTypes pairs with its name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace FenvoVan.Core
{
    /// <summary>
    /// Keeps service settings in ThirdPartyConfig.json: a JSON object keyed by ThirdParty names,
    /// each value holding the fields of that party's config class, or null.
    /// </summary>
    public static class SDKStorage
    {
        /// <summary>
        /// Keys are enum member names, so a property name must match one exactly. Any other name
        /// makes the lookup in LoadConfigInfo throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, Type> ConfigInfoTypes = new Dictionary<string, Type>
        {
            { nameof(ThirdParty.App), typeof(AppConfigInfo) },
            { nameof(ThirdParty.Facebook), typeof(FacebookConfigInfo) },
            { nameof(ThirdParty.Admob), typeof(AdmobConfigInfo) },
            { nameof(ThirdParty.FireBase), typeof(FirebaseConfigInfo) },
            { nameof(ThirdParty.Aps), typeof(ApsConfigInfo) },
            { nameof(ThirdParty.Adjust), typeof(AdjustConfigInfo) },
            { nameof(ThirdParty.MAX), typeof(MaxConfigInfo) },
            { nameof(ThirdParty.DeepLink), typeof(DeepLinkConfigInfo) },
        };

        private static string ConfigInfoPath => Path.Combine(Application.persistentDataPath, "ThirdPartyConfig.json");

        public static Dictionary<string, IThirdPartyConfigInfo> LoadConfigInfo()
        {
            var configInfos = new Dictionary<string, IThirdPartyConfigInfo>();
            // A missing file gives an empty map, not an error; this is what Load returns after
            // DeleteConfigInfo.
            if (!File.Exists(ConfigInfoPath)) return configInfos;

            foreach (var property in JObject.Parse(File.ReadAllText(ConfigInfoPath)).Properties())
            {
                // A JSON null, such as "Admob": null, is stored as a null entry under its key.
                configInfos[property.Name] = (IThirdPartyConfigInfo) property.Value.ToObject(ConfigInfoTypes[property.Name]);
            }
            return configInfos;
        }

        public static void DeleteConfigInfo()
        {
            // File.Delete does nothing when the file is already gone, so calling this twice is
            // harmless.
            File.Delete(ConfigInfoPath);
        }
    }
}
