/*
 * Read-only view of login state: token, status enum and logged-in flag.
 */
namespace FenvoVan.Core
{
    public interface IAccountStatus : IAutoResolvable
    {
        string Token {get;}
        
        LoginStatus LoginStatus{ get; }
        
        bool HasLogin{ get; }
    }
}
