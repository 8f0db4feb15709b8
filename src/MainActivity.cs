/*
 * Android launch activity that starts Xamarin.Forms, registers the Android implementations of the
 * device-info and login-store services, then shows App.
 */
using Android.App;
using Android.OS;
using KSP.MobileApp.Droid.Services;
using KSP.MobileApp.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace KSP.MobileApp.Droid
{
    [Activity(MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
            DependencyService.Register<IDeviceInfoProviderService, DeviceInfoProviderDroidService>();
            DependencyService.Register<ILoginStoreService, LoginStoreDroidService>();
            // The registrations come first so that any DependencyService lookup made while loading
            // finds these implementations.
            LoadApplication(new App());
        }
    }
}
