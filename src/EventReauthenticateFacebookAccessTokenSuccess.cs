/*
 * Payload-free event type; only its type carries meaning.
 */
namespace FenvoVan.Core
{
    public class EventReauthenticateFacebookAccessTokenSuccess : SDKEvent, IEvent
    {
        public EventReauthenticateFacebookAccessTokenSuccess ()
        {
        }
    }
}
