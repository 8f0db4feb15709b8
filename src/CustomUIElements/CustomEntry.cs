/*
 * Entry with a border radius and background colour held as plain properties, not bindable ones.
 */
using Xamarin.Forms;

namespace KSP.MobileApp.CustomUIElements
{
    public class CustomEntry : Entry
    {
        public double BorderRadius { get; set; }
        public Color ActualBackgroundColor { get; set; }
    }
}
