// Stands in for Xamarin.Forms' Android half: Forms.Init, the activity that shows an Application
// and the Entry renderer.
using System;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            DependencyService.RegisterSingleton(DispatchProxy.Create<ISystemResourcesProvider, PlatformServices>());
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class PlatformServices : DispatchProxy
        {
            /// <summary>
            /// Only GetAssemblies and GetSystemResources get real answers; every other call returns
            /// null or a default value, unlike Forms.Init on Android, which sets up working
            /// platform services.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "GetAssemblies" => AppDomain.CurrentDomain.GetAssemblies(),
                "GetSystemResources" => new ResourceDictionary(),
                _ => method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null
            };
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>
        /// Renders only the Entry at the root of a ContentPage, once, instead of building the app's
        /// full view tree as Xamarin.Forms does.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            View view = ((ContentPage)application.MainPage).Content;
            EntryRenderer renderer = Registrar.Registered.GetHandlerForObject<EntryRenderer>(view, this);
            renderer.SetElement(view);
            renderer.Draw(new Canvas());
        }
    }

    public record ElementChangedEventArgs<TElement>(TElement OldElement, TElement NewElement);

    public class EntryRenderer : IRegisterable
    {
        protected Context Context;
        protected EditText Control = new EditText();
        protected Entry Element;

        public EntryRenderer(Context context) => Context = context;

        public void SetElement(VisualElement element) => OnElementChanged(new(Element, Element = (Entry)element));

        protected virtual void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
        }

        /// <summary>
        /// Prints the control's fields instead of drawing it.
        /// </summary>
        public virtual void Draw(Canvas canvas) => Console.WriteLine(Control);
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color color) => new((byte)(color.A * 255), (byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255));
    }
}
