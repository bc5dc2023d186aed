/*
 * Internal enum listing four startup stages, valued 0 to 3 in order.
 */
namespace FenvoVan.Core
{
    internal enum InitializeStep
    {
        GameLaunch,
        ShowLoading,
        GameAssetReady,
        AccountInfoReady
    }
}
