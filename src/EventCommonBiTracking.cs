/*
 * Event wrapping one protobuf message, held as the general IMessage so any generated message type
 * fits.
 */
using Google.Protobuf;

namespace FenvoVan.Core
{
    public class EventCommonBiTracking : SDKEvent, IEvent
    {
        public IMessage message;

        // 自定义构造函数
        public EventCommonBiTracking(IMessage message)
        {
            this.message = message;
        }
    }
}
