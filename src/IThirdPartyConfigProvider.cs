/*
 * Lets callers fetch a typed config block per ThirdParty; the generic constraint limits results to
 * IThirdPartyConfigInfo types.
 */
namespace FenvoVan.Core
{
    public interface IThirdPartyConfigInfo
    {
        string configName { get; }
    }

    public interface IThirdPartyConfigProvider : IAutoResolvable
    {
        T GetConfigInfo<T>(ThirdParty thirdParty) where T : IThirdPartyConfigInfo;
    }
}
