/*
 * Marker interface with no members, carried by bus event types.
 */
namespace FenvoVan.Core
{
    public interface IEvent
    {
    }
}
