/*
 * Data-free event type; only its arrival carries meaning.
 */
namespace FenvoVan.Core
{
    public class EventIAPInitializeFailed : SDKEvent, IEvent
    {
        public EventIAPInitializeFailed ()
        {
        }
    }
}
