/*
 * Builds the app's only page, whose whole content is one white CustomEntry with a border radius of
 * 10.
 */
using KSP.MobileApp.CustomUIElements;
using Xamarin.Forms;

namespace KSP.MobileApp
{
    public class App : Application
    {
        public App()
        {
            MainPage = new ContentPage
            {
                Content = new CustomEntry { BorderRadius = 10, ActualBackgroundColor = Color.White }
            };
        }
    }
}
