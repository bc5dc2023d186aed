/*
 * Event with no fields or constructor of its own; only its type carries meaning.
 */
namespace FenvoVan.Core
{
    public class EventConfigHubUpdatedEvent : SDKEvent, IEvent
    {
    }
}
