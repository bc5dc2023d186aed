/*
 * Event for a successful config fetch, carrying the config's guid string and the fetched group
 * number.
 */
namespace FenvoVan.Core
{
    public class EventConfigFetchSucceed : SDKEvent, IEvent
    {
        public string configGuid = null;
        /// <summary>
        /// Unsigned, so a group number can never be negative.
        /// </summary>
        public uint group;
        

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="inConfigGuid">配置Guid</param>
        /// <param name="inGroup">拉取到的分组</param>
        public EventConfigFetchSucceed(string inConfigGuid, uint inGroup)
        {
            this.configGuid = inConfigGuid;
            this.group = inGroup;
        }
    }
}
