/*
 * Field-free event type; only its type carries any meaning.
 */
namespace FenvoVan.Core
{
    public class EventAttRequested : SDKEvent, IEvent
    {
        public EventAttRequested ()
        {
        }
    }
}
