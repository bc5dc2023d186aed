/*
 * Event with no payload; its type alone is the signal.
 */
namespace FenvoVan.Core
{
    public class EventFacebookAccessTokenPop : SDKEvent, IEvent
    {
        public EventFacebookAccessTokenPop() { }
    }
}
