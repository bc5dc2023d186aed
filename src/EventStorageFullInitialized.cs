/*
 * Event with no data; the type itself is the message.
 */
namespace FenvoVan.Core
{
    public class EventStorageFullInitialized : SDKEvent, IEvent
    {
        public EventStorageFullInitialized ()
        {
        }
    }
}
