// Stands in for Xamarin.Auth's account store, which on a device lives in the Android keystore: here
// a JSON file for each service in the context's files folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content;

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new();
    }

    public class AccountStore
    {
        string folder;

        public static AccountStore Create(Context context, string password) => new() { folder = context.FilesDir };

        string FileOf(string serviceId) => Path.Combine(folder, serviceId + ".json");

        public List<Account> FindAccountsForService(string serviceId) => File.Exists(FileOf(serviceId)) ? JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(FileOf(serviceId))) : new();

        public void Save(Account account, string serviceId) => Write(serviceId, FindAccountsForService(serviceId).Where(a => a.Username != account.Username).Append(account));

        public void Delete(Account account, string serviceId) => Write(serviceId, FindAccountsForService(serviceId).Where(a => a.Username != account.Username));

        void Write(string serviceId, IEnumerable<Account> accounts)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(FileOf(serviceId), JsonSerializer.Serialize(accounts));
        }
    }
}
