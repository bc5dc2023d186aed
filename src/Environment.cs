/*
 * Holds app, device and player details in a plain property bag, with two shared instances, Dev and
 * Release, built the same way. Every property is a direct get/set over a private field with no
 * validation, so any caller can overwrite any value at any time.
 */
using System;

namespace FenvoVan.Core
{
    public class Environment
    {
        /// <summary>
        /// Static readonly fixes only which object Dev and Release refer to; their properties stay
        /// writable, so a change made through either is seen by every holder of that reference.
        /// </summary>
        public static readonly Environment Dev = new Environment();
        /// <summary>
        /// Release starts with exactly the same defaults as Dev; nothing in the construction tells
        /// the two apart.
        /// </summary>
        public static readonly Environment Release = new Environment();

        /// <summary>
        /// Defaults before anything is set: platform UnityEditor, both version strings the marker
        /// text valueNotSet, ids and device strings empty, and numbers zero.
        /// </summary>
        private Platform _platform = Platform.UnityEditor;
        private string _appVersion = "valueNotSet";
        private int _appVersionCode = 0;
        private string _appVersionName = "valueNotSet";
        private string _deviceId = "";
        private int _adsPredictUserGroup = 0;
        private string _playerId = "";
        private ulong _installedAt = 0;
        private int _systemMemorySize = 0;
        private string _deviceModel = "";
        private string _deviceType = "";
        private string _firebaseInstanceId = "";
        public Platform Platform
        {
            get => _platform;
            set => _platform = value;
        }
        
        public string AppVersion
        {
            get => _appVersion;
            set => _appVersion = value;
        }
        
        public int AppVersionCode
        {
            get => _appVersionCode;
            set => _appVersionCode = value;
        }
        
        public string AppVersionName
        {
            get => _appVersionName;
            set => _appVersionName = value;
        }
        
        public string DeviceId
        {
            get => _deviceId;
            set => _deviceId = value;
        }
        
        public int AdsPredictUserGroup
        {
            get => _adsPredictUserGroup;
            set => _adsPredictUserGroup = value;
        }
        
        public string PlayerId
        {
            get => _playerId;
            set => _playerId = value;
        }
        
        public ulong InstalledAt
        {
            get => _installedAt;
            set => _installedAt = value;
        }
        
        public int SystemMemorySize
        {
            get => _systemMemorySize;
            set => _systemMemorySize = value;
        }
        
        public string DeviceModel
        {
            get => _deviceModel;
            set => _deviceModel = value;
        }
        
        public string DeviceType
        {
            get => _deviceType;
            set => _deviceType = value;
        }
        
        public string FirebaseInstanceId
        {
            get => _firebaseInstanceId;
            set => _firebaseInstanceId = value;
        }
    }
}
