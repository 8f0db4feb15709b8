/*
 * Contract for saving a username and password, reading them back, checking one exists and removing
 * it.
 */
namespace KSP.MobileApp.Services
{
    public interface ILoginStoreService
    {
        void SaveLogin(string username, string password);
        void RemoveLastUser();
        string GetUsername();
        string GetPassword();
        bool LoginExists();
    }
}
