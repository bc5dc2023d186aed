/*
 * Marker interface with no members, carried by injectable modules.
 */
namespace FenvoVan.Core
{
    public interface IAutoResolvable
    {
    }
}
