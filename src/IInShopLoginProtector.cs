/*
 * Contract for a component that decides whether a login may proceed and records login outcomes.
 * Checks can use an IP address, an IP address with a user name, or an account. Failed logins are
 * recorded by user name and password, successful ones by account, and an IsEnabled switch can be
 * set.
 */
using Quaretix.InShop.BusinessLayer;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Login protector
    /// defines if an account is in black list
    /// </summary>
    public interface IInShopLoginProtector
    {
        void Initialize(IBaseShopManager shopManager, string path);

        bool CanLogin(string IPAddress);

        bool CanLogin(string IPAddress, string UserName);

        bool CanLogin(Account account);

        void WriteFailedLogin(string Username, string Password, string IPAddress);

        void WriteFailedLogin(string Username, string Password);

        void WriteSuccessLogin(Account account, string IPAddress);

        void WriteSuccessLogin(Account account);

        bool IsEnabled
        {
            get;
            set;
        }
    }
}
