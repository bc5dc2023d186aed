/*
 * Shared enums for platform, build variant and login state, plus a serializable string key/value
 * pair.
 */
using System;

namespace FenvoVan.Core
{
    /// <summary>
    /// Implicit values run from Ios 0 to UnityEditor 5; Environment defaults to UnityEditor.
    /// </summary>
    public enum Platform
    {
        Ios,
        Facebook,
        Amazon,
        Google,
        Wp8,
        UnityEditor
    }
    
    public enum VersionStatus
    {
        RELEASE,
        DEBUG,
        LOCAL
    }
    
    public enum LoginStatus
    {
        LOGOUT,
        LOGIN_LOCKING,
        LOGIN,
        TOKEN_EXPIRED
    }
    
    [Serializable]
    public class KVPair
    {
        public string key;
        public string value;
    }
}
