/*
 * Event with no fields; receiving its type is the whole signal.
 */
namespace FenvoVan.Core
{
    public class EventAccountLoginOtherDevice : SDKEvent, IEvent
    {
        public EventAccountLoginOtherDevice() { }
    }
}
