// Stand-in for Xamarin.Forms' Android platform (Forms.Init, FormsAppCompatActivity, the
// renderer bases and the conversions): it puts the real Xamarin.Forms page on the stand-in
// device's screen, gives each element with a registered renderer its renderer, lays the page
// out, and answers the page's alerts and action sheets on the console.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using AButton = Android.Widget.Button;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new Platform.Android.AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, Platform.Android.SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    class AndroidPlatformServices : IPlatformServices
    {
        readonly Thread mainThread = Thread.CurrentThread;

        public bool IsInvokeRequired => Thread.CurrentThread != mainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Fixed to Light here; Xamarin.Forms on Android reads the device's night mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>There is one thread here, so the action runs at once.</summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        /// <summary>Named font sizes in scaled pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Caption: return 12;
                case NamedSize.Body: return 16;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                default: return 14;
            }
        }

        /// <summary>No native view measures itself here: each asks for Android's 48 dp touch
        /// target, within the space it is given.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(Math.Min(48, widthConstraint), Math.Min(48, heightConstraint)));
        }

        // What follows is not reached by this app.
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
    }

    /// <summary>The device has no system styles to add to an application's resources.</summary>
    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    public interface IVisualElementRenderer
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            renderers.TryGetValue(element, out IVisualElementRenderer renderer) ? renderer : null;

        internal static void CreateRenderer(VisualElement element, Context context)
        {
            Type rendererType = Registrar.Registered.GetHandlerTypeForObject(element);
            // An element with no registered renderer gets none in this stub; Xamarin.Forms on
            // Android gives it a default renderer.
            if (rendererType != null)
            {
                var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType, context);
                renderers.Add(element, renderer);
                renderer.SetElement(element);
            }
        }
    }

    public class FormsAppCompatActivity : Activity
    {
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            Page page = application.MainPage;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) =>
            {
                Console.WriteLine($"{alert.Title}: {alert.Message} [{alert.Cancel}]");
                // Every alert is answered at once with false, as a tap on its cancel button; on
                // Android a dialog waits for the user.
                alert.SetResult(false);
            }, page);
            // The next line of standard input is the choice, as a tap on one of the sheet's buttons;
            // a line that names none of them cancels the sheet.
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (sender, sheet) =>
            {
                Console.WriteLine($"{sheet.Title}: {string.Join(" ", sheet.Buttons)} [{sheet.Cancel}]");
                string choice = Console.ReadLine()?.Trim();
                sheet.SetResult(sheet.Buttons.Contains(choice) ? choice : sheet.Cancel);
            }, page);
            // Every element gets its renderer here in one flat pass; in Xamarin.Forms, the
            // renderer of a page or layout creates its children's renderers.
            foreach (VisualElement element in new[] { page }.Concat(page.Descendants()).OfType<VisualElement>())
            {
                element.IsPlatformEnabled = true;
                Platform.CreateRenderer(element, this);
            }
            var metrics = Resources.DisplayMetrics;
            page.Layout(new Rectangle(0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density));
        }
    }

    /// <summary>
    /// Xamarin.Forms' class also carries OldElement; this stub has only the new element.
    /// </summary>
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement newElement)
        {
            NewElement = newElement;
        }

        public TElement NewElement { get; }
    }

    public abstract class ViewRenderer<TView, TNativeView> : AView, IVisualElementRenderer where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            Element = (TView)element;
            // Setting another element here leaves this handler on the old one; Xamarin.Forms'
            // renderer detaches it first.
            Element.PropertyChanged += (sender, e) => OnElementPropertyChanged(sender, e);
            OnElementChanged(new ElementChangedEventArgs<TView>(Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, AButton>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Only creates the native button here; Xamarin.Forms' renderer also copies the Button's
        /// text, colours and font to it and keeps them in step.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new AButton(Context));
            }
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self) =>
            new AColor((byte)Math.Round(self.R * 255), (byte)Math.Round(self.G * 255), (byte)Math.Round(self.B * 255), (byte)Math.Round(self.A * 255));
    }

    public static class FontExtensions
    {
        /// <summary>The font's size, or 14 for the default font.</summary>
        public static float ToScaledPixel(this Font self) => self.IsDefault ? 14 : (float)self.FontSize;
    }
}
