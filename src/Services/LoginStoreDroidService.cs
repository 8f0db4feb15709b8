/*
 * Keeps a single saved login in the Xamarin.Auth AccountStore under a fixed service name.
 * SaveLogin deletes any existing accounts before storing the new username, with the password in
 * the "Key" property. GetUsername and GetPassword read the last stored account and call Last(),
 * which throws on an empty sequence, so callers should check LoginExists first.
 */
using System.Linq;
using Android.App;
using KSP.MobileApp.Services;
using Xamarin.Auth;

namespace KSP.MobileApp.Droid.Services
{
    class LoginStoreDroidService : ILoginStoreService
    {

        const string key = "<account-store-password>";

        public void SaveLogin(string username, string password)
        {
            // A null or empty username or password saves nothing and leaves any existing login in
            // place.
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password)) return;

            Account account = new Account()
            {
                Username = username
            };
            account.Properties.Add("Key", password);

            // Clearing first leaves only the new account in the store.
            RemoveLastUser();
            AccountStore.Create(Application.Context, key).Save(account, "SolrozaMobileApp");
        }

        public void RemoveLastUser()
        {
            // Each pass deletes the last account until none remain for the service.
            while (LoginExists())
            {
                var account = AccountStore.Create(Application.Context, key).FindAccountsForService("SolrozaMobileApp").Last();
                AccountStore.Create(Application.Context, key).Delete(account, "SolrozaMobileApp");
            }
        }

        public string GetUsername()
        {
            return AccountStore.Create(Application.Context, key).FindAccountsForService("SolrozaMobileApp").Last().Username;
        }

        public string GetPassword()
        {
            return AccountStore.Create(Application.Context, key).FindAccountsForService("SolrozaMobileApp").Last().Properties["Key"];
        }

        public bool LoginExists()
        {
            return AccountStore.Create(Application.Context, key).FindAccountsForService("SolrozaMobileApp").Any();
        }
    }
}
