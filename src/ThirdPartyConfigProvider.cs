/*
 * Holds third-party configuration objects keyed by the ThirdParty enum value's name and answers
 * whether a service is configured and with what settings; Load and Delete pass through to
 * SDKStorage.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvoVan.Core
{
    [Serializable]
    public class ThirdPartyConfigProvider : IThirdPartyConfigProvider, IAutoResolvable
    {
        public readonly Dictionary<string, IThirdPartyConfigInfo> _configInfos;

        public ThirdPartyConfigProvider()//empty
        {
            _configInfos = new Dictionary<string, IThirdPartyConfigInfo>();
        }
        
        public ThirdPartyConfigProvider( Dictionary<string, IThirdPartyConfigInfo>  configInfos)
        {
            _configInfos = configInfos;
        }

        /// <summary>
        /// True only when the name is present with a non-null config; a key mapped to null counts
        /// as disabled.
        /// </summary>
        public bool IsEnabled(ThirdParty thirdParty)
        {
            if (_configInfos.TryGetValue(thirdParty.ToString(), out var config))
            {
                return config != null;
            }
            return false;
        }


        /// <summary>
        /// A missing key yields default(T); a stored value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public T GetConfigInfo<T>(ThirdParty thirdParty)where T : IThirdPartyConfigInfo
        {
            if (!_configInfos.ContainsKey(thirdParty.ToString()))
                return default(T);
            return (T)_configInfos[thirdParty.ToString()];
        }

        public static void Delete()
        {
            SDKStorage.DeleteConfigInfo();
        }

        public static Dictionary<string, IThirdPartyConfigInfo> Load()
        {
            return SDKStorage.LoadConfigInfo();
        }
    }
}
