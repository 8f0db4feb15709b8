/*
 * Renders the custom entry on Android with a rounded background. OnElementChanged builds a stroked
 * GradientDrawable and converts the element's BorderRadius from dp to pixels. It also stores that
 * radius and ActualBackgroundColor in fields, which Draw later reads to paint a filled rounded
 * rectangle before the base drawing.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using KSP.MobileApp;
using KSP.MobileApp.CustomUIElements;
using KSP.MobileApp.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
namespace KSP.MobileApp.Droid.CustomRenderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// Radius in pixels, shared by the drawable's corners and the fill in Draw; zero until an
        /// element is attached.
        /// </summary>
        private float borderRadius;
        private Color actualBackGroundColor;
        public CustomEntryRenderer(Context context) : base(context)
        {
        }

        public override void Draw(Canvas canvas)
        {
            // Painted before base.Draw, so the rounded fill lies under the text and border; a new
            // Paint is built on every draw.
            canvas.DrawRoundRect(0, 0, Control.Width, Control.Height, borderRadius, borderRadius, new Paint() { Color = actualBackGroundColor.ToAndroid() });

            base.Draw(canvas);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            // Only on attaching a new element; on detach the stored fields keep their last values.
            if (e.NewElement != null)
            {
                CustomEntry entryElement = (CustomEntry)Element;
                GradientDrawable gd = new GradientDrawable();
                // Set the mode Color and width of stroke border.
                gd.SetStroke(2, Color.FromHex("#ff0000").ToAndroid());
                // For example, a BorderRadius of 8 on a density-2 screen gives 16 pixels.
                borderRadius = DpToPixels(Context, Convert.ToSingle(entryElement.BorderRadius));
                actualBackGroundColor = entryElement.ActualBackgroundColor;
                gd.SetCornerRadius(borderRadius);
                Control.SetBackground(gd);
            }
            // Sets left and right padding to 12 dp (24 pixels at density 2) and keeps the top and
            // bottom padding.
            Control.SetPadding((int)DpToPixels(Context, Convert.ToSingle(12)), Control.PaddingTop, (int)DpToPixels(Context, Convert.ToSingle(12)), Control.PaddingBottom);
        }

        /// <summary>
        /// ApplyDimension scales the dp value by the display density.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
