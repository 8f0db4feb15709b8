/*
 * Starts the app through the assembly entry point and checks the rendered entry and the services
 * that MainActivity registers. xUnit builds a new AppTests for each test, so the constructor
 * points the shared files folder at a fresh temp directory, and logins or ids saved by one test
 * cannot reach another.
 */
using System;
using System.IO;
using KSP.MobileApp.Services;
using Xamarin.Forms;
using Xunit;

namespace KSP.MobileApp.Droid.Tests
{
    public class AppTests
    {
        public AppTests() => Android.App.Application.Context.FilesDir = Directory.CreateTempSubdirectory().FullName;

        /// <summary>
        /// The entry point is the stub Main, which finds the MainLauncher activity and calls its
        /// OnCreate, so each call registers the services again.
        /// </summary>
        static void Start() => typeof(MainActivity).Assembly.EntryPoint.Invoke(null, null);

        [Fact]
        public void StartDrawsTheCustomEntry()
        {
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            Start();
            string drawn = screen.ToString();
            // The expected radius of 20 is BorderRadius 10 times the stub density of 2, and
            // Color.White gives 255 in every channel.
            Assert.Contains("rx = 20, ry = 20, Color = Color { A = 255, R = 255, G = 255, B = 255 }", drawn);
            Assert.Contains("PaddingLeft = 24, PaddingTop = 0, PaddingRight = 24", drawn);
            Assert.Contains("StrokeWidth = 2, StrokeColor = Color { A = 255, R = 255, G = 0, B = 0 }, CornerRadius = 20", drawn);
        }

        [Fact]
        public void SavedLoginKeepsOnlyTheLastUser()
        {
            Start();
            ILoginStoreService store = DependencyService.Get<ILoginStoreService>();
            store.SaveLogin("ann", "");
            // A blank password is expected to leave no stored login.
            Assert.False(store.LoginExists());
            store.SaveLogin("ann", "secret-a");
            store.SaveLogin("bob", "secret-b");
            Assert.Equal(("bob", "secret-b"), (store.GetUsername(), store.GetPassword()));
            store.RemoveLastUser();
            Assert.False(store.LoginExists());
        }

        [Fact]
        public void DeviceIdOutlivesARestart()
        {
            Start();
            string deviceId = DependencyService.Get<IDeviceInfoProviderService>().GetDeviceId();
            Start();
            // NewInstance builds a new service object, so a match means the id survives past both
            // the first instance and the second start.
            Assert.Equal(deviceId, DependencyService.Get<IDeviceInfoProviderService>(DependencyFetchTarget.NewInstance).GetDeviceId());
        }
    }
}
