/*
 * Event with no fields; its type alone is the signal.
 */
namespace FenvoVan.Core
{
    public class EventReauthenticateFacebookAccessTokenFailure : SDKEvent, IEvent
    {
        public EventReauthenticateFacebookAccessTokenFailure ()
        {
        }
    }
}
