// Stand-in for the phone platform (the Android head and what Forms.Init sets up): the platform
// services, the screen, starting the app, laying out its pages, answering alerts, granting focus,
// the renderers' part (list items, touches, taps) and the device services the app asks
// DependencyService for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using InstaTemplate;
using InstaTemplate.DependencyService;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.InAppBilling;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Essentials = Xamarin.Essentials;

namespace Platform
{
    public class Phone : IPlatformServices, ISystemResourcesProvider
    {
        static readonly object AlertSubscriber = new object();
        static Phone current;

        readonly HashSet<VisualElement> rendered = new HashSet<VisualElement>();

        static Phone()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName, (page, alert) => current?.Answer(alert));
        }

        /// <summary>
        /// A screen of the given size in pixels; it is the one the app sees from now on.
        /// </summary>
        public Phone(int widthPixels = 1080, int heightPixels = 1920, double density = 3)
        {
            WidthPixels = widthPixels;
            HeightPixels = heightPixels;
            Density = density;
            current = this;

            // A new phone: no popup open, nothing shared, reported, bought or loading yet.
            PopupNavigation.Instance.PopAllAsync();
            Essentials.Share.Requests.Clear();
            AppCenter.StartedServices.Clear();
            Analytics.Events.Clear();
            Crashes.Errors.Clear();
            CrossInAppBilling.Current.ForgetOwned();
            UserDialogs.Instance.HideLoading();

            // The app's private folder is its home, with the Documents folder the app saves into.
            Directory.CreateDirectory(Path.Combine(AppFolder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", AppFolder);

            Device.PlatformServices = this;
            Device.Info = new ScreenInfo(this);
            Essentials.DeviceDisplay.MainDisplayInfo = new Essentials.DisplayInfo(widthPixels, heightPixels, density);
            NetworkOn = true;

            Xamarin.Forms.DependencyService.RegisterSingleton<ISystemResourcesProvider>(this);
            Xamarin.Forms.DependencyService.RegisterSingleton<IHttpService>(Http);
            Xamarin.Forms.DependencyService.RegisterSingleton<IMediaLibraryService>(MediaLibrary);
            Xamarin.Forms.DependencyService.RegisterSingleton<IMediaService>(Gallery);
            Xamarin.Forms.DependencyService.RegisterSingleton<IViewImageProvider>(Renderer);
            Xamarin.Forms.DependencyService.RegisterSingleton<IInAppBillingVerifyPurchase>(new BillingVerifier());
        }

        public int WidthPixels { get; }

        public int HeightPixels { get; }

        public double Density { get; }

        public App App { get; private set; }

        /// <summary>
        /// The app's private folder on the phone.
        /// </summary>
        public string AppFolder { get; } = Path.Combine(Path.GetTempPath(), "instatemplate", "app");

        public HttpService Http { get; } = new HttpService();

        public MediaLibraryService MediaLibrary { get; } = new MediaLibraryService();

        public GalleryService Gallery { get; } = new GalleryService();

        public ViewImageRenderer Renderer { get; } = new ViewImageRenderer();

        /// <summary>
        /// The network, as both the app's IHttpService and Essentials' Connectivity report it.
        /// </summary>
        public bool NetworkOn
        {
            get => Http.NetworkOn;
            set
            {
                Http.NetworkOn = value;
                Essentials.Connectivity.NetworkAccess = value ? Essentials.NetworkAccess.Internet : Essentials.NetworkAccess.None;
            }
        }

        /// <summary>
        /// Every alert the app showed, as title and message; each was answered with its cancel
        /// button.
        /// </summary>
        public List<KeyValuePair<string, string>> Alerts { get; } = new List<KeyValuePair<string, string>>();

        public List<Uri> OpenedUris { get; } = new List<Uri>();

        /// <summary>
        /// Starts the app as the platform head does: the screen size for the app, the app, its
        /// start, its page appearing and laid out on the screen.
        /// </summary>
        public App LoadApplication()
        {
            InstaTemplate.App.ScreenWidth = WidthPixels;
            InstaTemplate.App.ScreenHeight = HeightPixels;
            InstaTemplate.App.ScreenScale = (float)Density;

            App = new App();
            if (App.MainPage is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) => LayOut();
                navigation.Popped += (sender, e) => LayOut();
            }
            App.SendStart();
            App.MainPage?.SendAppearing();
            LayOut();
            return App;
        }

        /// <summary>
        /// Gives every element of the main page its renderer, then lays the page out on the
        /// whole screen, in device-independent units.
        /// </summary>
        public void LayOut()
        {
            var page = App.MainPage;
            Render(page);
            page.Layout(new Rectangle(0, 0, WidthPixels / Density, HeightPixels / Density));
            page.ForceLayout();
        }

        /// <summary>
        /// What a renderer does for an element and its children: enables it on the platform and
        /// gives it focus when it asks.
        /// </summary>
        void Render(Element element)
        {
            if (element is VisualElement visual && rendered.Add(visual))
            {
                visual.IsPlatformEnabled = true;
                visual.FocusChangeRequested += (sender, request) =>
                {
                    ((IVisualElementController)sender).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, request.Focus);
                    request.Result = true;
                };
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Render(child);
        }

        /// <summary>
        /// The view an items view shows for its item at the index, made from its item template
        /// with the item as BindingContext.
        /// </summary>
        public View Realize(ItemsView itemsView, int index)
        {
            var item = itemsView.ItemsSource.Cast<object>().ElementAt(index);
            var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, itemsView) : itemsView.ItemTemplate;
            var view = (View)template.CreateContent();
            view.BindingContext = item;
            Render(view);
            return view;
        }

        /// <summary>
        /// The view of a list view's cell for its item at the index.
        /// </summary>
        public View Realize(ListView listView, int index)
        {
            var item = listView.ItemsSource.Cast<object>().ElementAt(index);
            var cell = (ViewCell)listView.ItemTemplate.CreateContent();
            cell.BindingContext = item;
            Render(cell.View);
            return cell.View;
        }

        /// <summary>
        /// A finger on the element, at a location in its own units, sent to its touch effects.
        /// </summary>
        public void Touch(VisualElement element, long id, TouchActionType type, Point location)
        {
            var inContact = type == TouchActionType.Pressed || type == TouchActionType.Moved;
            foreach (var effect in element.Effects.OfType<TouchEffect>().ToList())
                effect.OnTouchAction(element, new TouchActionEventArgs(id, type, location, inContact));
        }

        public void Tap(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
        }

        void Answer(AlertArguments alert)
        {
            Alerts.Add(new KeyValuePair<string, string>(alert.Title, alert.Message));
            alert.SetResult(false);
        }

        // IPlatformServices

        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new TimerTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(x => x.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: case NamedSize.Body: return 16;
                case NamedSize.Large: case NamedSize.Subtitle: return 20;
                case NamedSize.Header: case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            Task.FromResult<Stream>(new MemoryStream(Http.GetByteArrayAsync(uri.ToString())));

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage(Path.Combine(AppFolder, "store"));

        public void OpenUriAction(Uri uri) => OpenedUris.Add(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Run(async () =>
            {
                do
                    await Task.Delay(interval);
                while (callback());
            });
        }

        public void QuitApplication() => throw new NotSupportedException("Only the user closes the app.");

        /// <summary>
        /// What a native control would ask for: a label its text, other controls nothing beyond
        /// their size requests.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            if (view is Label label && !string.IsNullOrEmpty(label.Text))
            {
                var width = Math.Min(label.Text.Length * label.FontSize * 0.6, widthConstraint);
                return new SizeRequest(new Size(width, label.FontSize * 1.3));
            }
            return new SizeRequest(new Size(0, 0));
        }

        // ISystemResourcesProvider

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        class ScreenInfo : DeviceInfo
        {
            readonly Phone phone;

            public ScreenInfo(Phone phone)
            {
                this.phone = phone;
            }

            public override Size PixelScreenSize => new Size(phone.WidthPixels, phone.HeightPixels);

            public override Size ScaledScreenSize => new Size(phone.WidthPixels / phone.Density, phone.HeightPixels / phone.Density);

            public override double ScalingFactor => phone.Density;
        }

        /// <summary>
        /// The app's isolated storage, a folder.
        /// </summary>
        class AppStorage : IIsolatedStorageFile
        {
            readonly string folder;

            public AppStorage(string folder)
            {
                this.folder = folder;
            }

            string Full(string path) => Path.Combine(folder, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                Directory.CreateDirectory(folder);
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
            }
        }

        class TimerTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer() => timer = new Timer(_ => SendSignals(), null, 16, 16);

            protected override void DisableTimer() => timer?.Dispose();
        }
    }
}
