/*
 * Event with no fields; only its type carries meaning.
 */
namespace FenvoVan.Core
{
    public class EventConfigFetchFinished : SDKEvent, IEvent
    {
    }
}
