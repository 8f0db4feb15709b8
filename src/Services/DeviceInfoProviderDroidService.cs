/*
 * Supplies device identity data: a generated id kept across calls, the device model and the
 * Firebase token. GetDeviceId reads the id from the Xamarin.Auth AccountStore under a fixed
 * service name. If none is stored, it creates one and saves it, so later calls return the same
 * value.
 */
using System;
using System.Linq;
using Android.App;
using Firebase.Iid;
using KSP.MobileApp.Services;
using Xamarin.Auth;

namespace KSP.MobileApp.Droid.Services
{
    class DeviceInfoProviderDroidService : IDeviceInfoProviderService
    {
        const string key = "<account-store-password>";
        const string ServiceName = "AndroidDeviceIdStore";

        public string GetDeviceId()
        {
            string deviceId = "";

            // Each call opens the store again with the same password constant.
            if (AccountStore.Create(Application.Context, key).FindAccountsForService(ServiceName).Any())
            {
                // If several accounts exist for the service, the last one's DeviceId is used.
                deviceId = AccountStore.Create(Application.Context, key).FindAccountsForService(ServiceName).Last().Properties["DeviceId"];
            }
            else
            {
                // First run: a new GUID string becomes the id and is saved below.
                deviceId = Guid.NewGuid().ToString();
                Account account = new Account()
                {
                    Username = ServiceName
                };
                account.Properties.Add("DeviceId", deviceId);
                AccountStore.Create(Application.Context, key).Save(account, ServiceName);
            }

            return deviceId;
        }

        public string GetDeviceName()
        {
            return Android.OS.Build.Model;
        }

        public string GetFCMToken()
        {
            return FirebaseInstanceId.Instance.Token;
        }
    }
}
