/*
 * Serializable config blocks, one per third-party service, each naming itself through configName.
 * Most hold plain strings split by platform and ad format; the Adjust block also carries key/value
 * arrays and helpers that look up event tokens and tracker tokens by key.
 */
using System;
using Newtonsoft.Json;

namespace FenvoVan.Core
{
	[Serializable]
	public class AdjustConfigInfo : IThirdPartyConfigInfo
	{
		public string appToken;
		public KVPair[] events;
		public KVPair[] trackers;
		public string appTokenAmazon;
		public KVPair[] eventsAmazon;
		public KVPair[] trackersAmazon;
		
		/// <summary>
		/// A fixed name string for this block; every config class here returns its own constant.
		/// </summary>
		public string configName => "adjust";

		public string GetAppToken(){
			return appToken;
		}
		
		/// <summary>
		/// Linear scan of events only, not eventsAmazon; returns the value of the first pair whose
		/// key matches exactly (case-sensitive), else an empty string. Example: with events [a→x,
		/// a→y], a gives x and b gives an empty string.
		/// </summary>
		public string GetValue(string key){
			for (int i = 0; i < events.Length; i++)
			{
				KVPair kv = events[i];
				if(kv.key.Equals(key))
					return kv.value;
			}
			return "";
		}
		
		/// <summary>
		/// The same scan over trackers only, not trackersAmazon; == on strings compares ordinally,
		/// so matches are case-sensitive, and a miss returns an empty string.
		/// </summary>
		public string GetTrackerToken(string name){
			for (int i = 0; i < trackers.Length; i++) {
				KVPair kv = trackers [i];
				if (kv.key == name)
					return kv.value;
			}
			return "";
		}
	}
	/// <summary>
	/// Ad unit ids grouped by platform (iOS, Google and Amazon), each with reward video,
	/// interstitial and banner entries.
	/// </summary>
	[Serializable]
	public class AdmobConfigInfo : IThirdPartyConfigInfo
	{
		public string iOSAppID;
		public string AndroidAppID;
		
		public string iOSRewardVideoUnit;
		public string iOSInterstitialUnit;
		public string iOSBannerUnit;
		
		public string GoogleRewardVideoUnit;
		public string GoogleInterstitialUnit;
		public string GoogleBannerUnit;
		
		public string AmazonRewardVideoUnit;
		public string AmazonInterstitialUnit;
		public string AmazonBannerUnit;
		
		public string configName => "admob";
	}
	[Serializable]
	public class AppConfigInfo : IThirdPartyConfigInfo
	{
		public string appConfig;
		public string packageName;
		
		public string configName => "app";
	}
	/// <summary>
	/// Same platform split as the Admob block, but holding app ids and slot ids.
	/// </summary>
	[Serializable]
	public class ApsConfigInfo : IThirdPartyConfigInfo
	{
		public string iOSAppId;
		public string iOSInterstitialSlotId;
		public string iOSRewardedSlotId;
		public string iOSBannerSlotId;
		
		public string GoogleAppId;
		public string GoogleInterstitialSlotId;
		public string GoogleRewardedSlotId;
		public string GoogleBannerSlotId;
		
		public string AmazonAppId;
		public string AmazonInterstitialSlotId;
		public string AmazonRewardedSlotId;
		public string AmazonBannerSlotId;
		
		public string configName => "aps";
	}
	[Serializable]
	public class DeepLinkConfigInfo : IThirdPartyConfigInfo
	{
		public string androidHost;
		public string androidScheme;
		public string iOSHost;
		public string iOSScheme;
		
		public string configName => "deeplink";
	}
	[Serializable]
	public class FacebookConfigInfo : IThirdPartyConfigInfo
	{
		public string appId;
		public string clientToken;
		
		public string configName => "fb";
	}
	[Serializable]
	public class FirebaseConfigInfo : IThirdPartyConfigInfo
	{
		public string google_services_json;
		public string GoogleService_Info_plist;

		public string configName => "firebase";
	}
	/// <summary>
	/// Adds MRec units to the platform split seen in the Admob block, plus an SDK key and a
	/// consent-flow switch.
	/// </summary>
	[Serializable]
	public class MaxConfigInfo : IThirdPartyConfigInfo
	{
		public string sdkKey;
		public string iOSRewardVideoUnit;
		public string iOSInterstitialUnit;
		public string iOSBannerUnit;
		public string iOSMRecUnit;
		public string GoogleRewardVideoUnit;
		public string GoogleInterstitialUnit;
		public string GoogleBannerUnit;
		public string GoogleMRecUnit;
		public string AmazonRewardVideoUnit;
		public string AmazonInterstitialUnit;
		public string AmazonBannerUnit;
		public string AmazonMRecUnit;

		// 允许用户选择是否个性化广告
		public bool ConsentFlowEnabled;

		public string configName => "max";
	}
}
