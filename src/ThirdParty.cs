/*
 * Third-party services enum: App 0, then Facebook 1 through DeepLink 7.
 */
namespace FenvoVan.Core
{
    public enum ThirdParty
    {
        App = 0, 
        Facebook,
        Admob,  
        FireBase, 
        Aps, 
        Adjust,
        MAX,
        DeepLink
    }
}
