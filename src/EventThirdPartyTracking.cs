/*
 * Event naming a third-party tracking event by a single type string.
 */
namespace FenvoVan.Core
{
    public class EventThirdPartyTracking : SDKEvent, IEvent
    {
        public string EventType;

        // 自定义构造函数
        public EventThirdPartyTracking(string eventType)
        {
            this.EventType = eventType;
        }
    }
}
