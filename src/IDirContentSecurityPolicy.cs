/*
 * Resolves a link URL to a domain string through a single method.
 */
namespace Quaretix.InShop.Modules
{
    public interface IDirContentSecurityPolicy
    {
        string GetTrustworthyDomain(string linkUrl);
    }
}
