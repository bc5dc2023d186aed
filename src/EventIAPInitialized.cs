/*
 * Data-free event type; its type alone tells listeners anything.
 */
namespace FenvoVan.Core
{
    public class EventIAPInitialized : SDKEvent, IEvent
    {
        public EventIAPInitialized ()
        {
        }
    }
}
