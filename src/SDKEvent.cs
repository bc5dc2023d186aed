/*
 * Class with no members, declared in the core namespace.
 */
namespace FenvoVan.Core
{
    public class SDKEvent
    {
    }
}
