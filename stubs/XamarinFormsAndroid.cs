// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): start-up, renderer
// registration and creation over the real Xamarin.Forms core. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static IReadOnlyList<string> flags = new string[0];

        public static bool IsInitialized { get; internal set; }

        public static void SetFlags(params string[] flags)
        {
            if (IsInitialized)
                throw new InvalidOperationException("SetFlags must be called before Init");
            Forms.flags = flags;
        }

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices();
            Device.SetIdiom(activity.Resources.Configuration.SmallestScreenWidthDp >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
            Device.SetFlags(flags);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // Registers every [assembly: ExportRenderer] and [assembly: Dependency] class.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>The few platform services that start-up needs; the rest are not stood in.</summary>
        class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public string RuntimePlatform => Device.Android;
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// The action runs at once on the calling thread, and IsInvokeRequired is always false.
            /// On Android the action is posted to the main looper and runs later.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        public static int ToolbarResource { get; set; }
        public static int TabLayoutResource { get; set; }

        /// <summary>Renders the app's main page and its elements through the registered renderers.</summary>
        protected void LoadApplication(Application application)
        {
            var page = application.MainPage;
            foreach (var element in new[] { page }.Concat(page.Descendants()).OfType<VisualElement>())
                Platform.CreateRendererWithContext(element, this);
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        /// <summary>
        /// The renderer registered for the element's type, made with the context where its constructor
        /// takes one, with the element set; null when none is registered.
        /// </summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // An element with no registered renderer gives null here; Xamarin.Forms falls back to
            // a DefaultRenderer.
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            renderer?.SetElement(element);
            return renderer;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class ViewRenderer<TView, TNativeView> : IVisualElementRenderer where TView : View
    {
        public ViewRenderer(Context context = null) => Context = context;

        protected Context Context { get; }
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }

        protected void SetNativeControl(TNativeView control) => Control = control;
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            if (Control == null)
                SetNativeControl(new global::Android.Widget.Button(Context));
            Control.Text = e.NewElement?.Text;
        }
    }
}
