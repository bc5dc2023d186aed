/*
 * Writes a settings file where SDKStorage reads it and loads it through ThirdPartyConfigProvider.
 * The test checks enabled state and typed lookups, then deletes the file and checks that it is
 * gone and that Load is empty.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace FenvoVan.Core.Tests
{
    public class StorageTests
    {
        [Fact]
        public void StoredSettingsLoadAndDelete()
        {
            var path = Path.Combine(Application.persistentDataPath, "ThirdPartyConfig.json");
            // Admob is present but null, and MAX is absent; both must count as not enabled. Adjust
            // lists two events under the same key.
            File.WriteAllText(path, @"{
                ""Facebook"": { ""appId"": ""1234"", ""clientToken"": ""token"" },
                ""Admob"": null,
                ""Adjust"": { ""appToken"": ""app"",
                    ""events"": [ { ""key"": ""purchase"", ""value"": ""ev01"" }, { ""key"": ""purchase"", ""value"": ""ev02"" } ],
                    ""trackers"": [ { ""key"": ""organic"", ""value"": ""tr01"" } ] }
            }");

            var provider = new ThirdPartyConfigProvider(ThirdPartyConfigProvider.Load());

            Assert.True(provider.IsEnabled(ThirdParty.Facebook));
            Assert.False(provider.IsEnabled(ThirdParty.Admob));
            Assert.False(provider.IsEnabled(ThirdParty.MAX));
            Assert.Equal("1234", provider.GetConfigInfo<FacebookConfigInfo>(ThirdParty.Facebook).appId);
            // A service with no entry gives null from GetConfigInfo rather than throwing.
            Assert.Null(provider.GetConfigInfo<MaxConfigInfo>(ThirdParty.MAX));
            var adjust = provider.GetConfigInfo<AdjustConfigInfo>(ThirdParty.Adjust);
            // Of the two "purchase" events, the first, ev01, is expected.
            Assert.Equal("ev01", adjust.GetValue("purchase"));
            // An unknown key gives an empty string, not null, for both events and trackers.
            Assert.Equal("", adjust.GetValue("refund"));
            Assert.Equal("tr01", adjust.GetTrackerToken("organic"));
            Assert.Equal("", adjust.GetTrackerToken("paid"));

            ThirdPartyConfigProvider.Delete();

            Assert.False(File.Exists(path));
            // After Delete, Load reads no file and returns an empty map.
            Assert.Empty(ThirdPartyConfigProvider.Load());
        }
    }
}
