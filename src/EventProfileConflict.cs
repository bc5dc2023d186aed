/*
 * Event describing a clash between a local and a server profile, packing both profile strings and
 * four version counters into one nested ProfileInfo object.
 */
namespace FenvoVan.Core
{
    public class EventProfileConflict : SDKEvent, IEvent
    {
        public ProfileInfo profile;
        
        /// <summary>
        /// Each call builds a fresh ProfileInfo, so events never share one; serverProfileVersion
        /// lands in the field named serverVersion.
        /// </summary>
        public EventProfileConflict(string localProfile, string serverProfile, 
            ulong serverProfileVersion, ulong remoteAck, ulong remoteSync, ulong localVersion)
        {
            this.profile = new ProfileInfo();
            this.profile.localProfile = localProfile;
            this.profile.serverProfile = serverProfile;
            this.profile.serverVersion = serverProfileVersion;
            this.profile.remoteAck = remoteAck;
            this.profile.remoteSync = remoteSync;
            this.profile.localVersion = localVersion;
        }

        public class ProfileInfo
        {
            public string localProfile;
            public string serverProfile;
            public ulong serverVersion;
            public ulong remoteAck;
            public ulong remoteSync;
            public ulong localVersion;
        }
    }
}
