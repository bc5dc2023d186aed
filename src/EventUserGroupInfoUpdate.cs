/*
 * Event carrying string key/value pairs for user group info.
 */
using System.Collections.Generic;

namespace FenvoVan.Core{
    public class EventUserGroupInfoUpdate : SDKEvent, IEvent
    {
        public Dictionary<string, string> info;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="info">需要更新的UserGroupInfo中的键值对</param>
        public EventUserGroupInfoUpdate(Dictionary<string, string> info)
        {
            // Keeps the caller's dictionary reference rather than a copy, so later edits to that
            // dictionary show through here.
            this.info = info;
        }
    }
}
