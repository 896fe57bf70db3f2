/*
 * Shows a gallery of template kits and opens a chosen template for editing. The constructor builds
 * the shared `kits` list: first from `InitializeTemplates`, then by putting kits read from
 * embedded JSON resources in front. It fills the view model's kit collection with every kit and
 * its template collection with the first kit's templates. Tap handlers read values back out of the
 * tapped view tree to find the matching kit or template in `kits`. Before navigating, they check
 * connectivity and, for premium templates, the purchase state. `selectedKit` and the
 * `NameBackgroungColor` values track which kit is highlighted.
 */
using Acr.UserDialogs;
using FFImageLoading.Forms;
using InstaTemplate.DependencyService;
using InstaTemplate.Helpers.PurchaseHelpers;
using InstaTemplate.Models;
using InstaTemplate.ViewModels;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace InstaTemplate.Views
{
    [DesignTimeVisible(false)]
    public partial class TemplatePage : ContentPage
    {
        /// <summary>
        /// Holds every kit shown on the page, with the JSON kits first; the tap handlers look up
        /// kits and templates in this list.
        /// </summary>
        List<TemplateKit> kits;

        TemplateKitsViewModel templateKitsViewModel;
        /// <summary>
        /// The highlighted kit; `OnTemplateKitTapped` uses its name to switch the previous kit's
        /// color back to White.
        /// </summary>
        TemplateKit selectedKit;

        public TemplatePage()
        {
            NavigationPage.SetBackButtonTitle(this, "");
            templateKitsViewModel = new TemplateKitsViewModel();
            BindingContext = templateKitsViewModel;


            if (kits == null)
            {
                kits = InitializeTemplates();

                // These element defaults are set only on kits from `InitializeTemplates`, because
                // the JSON kits are added after this block.
                kits.ForEach(x => x.Templates.ForEach(y => y.TemplateElements.ForEach(z => z.HasHighlit = true)));
                kits.ForEach(x => x.Templates.ForEach(y => y.TemplateElements.ForEach(z => z.CrossButtonX = 0)));
                kits.ForEach(x => x.Templates.ForEach(y => y.TemplateElements.ForEach(z => z.CrossButtonY = 0)));

                _ = Connectivity.NetworkAccess;
                Xamarin.Forms.DependencyService.Get<IHttpService>().IsNetworkAvailable();
            }

            // Must run after `kits` is assigned, since it inserts into that list.
            InitializeJsonTemplates();

            float lenght = (float)((DeviceDisplay.MainDisplayInfo.Width / 2 - 30) *
                1920 / 1080);

            // Each JSON kit is inserted at index 0 in turn, so when all five resources load the
            // order starts Film2, Polaroid, Paper, Moodboard, Journal, and this loop uses the
            // Film2 kit.
            foreach (Template template in kits.FirstOrDefault().Templates)
            {
                templateKitsViewModel.Templates.Add(template);
            }

            kits.FirstOrDefault().NameBackgroungColor = Color.LightGray;

            selectedKit = kits.FirstOrDefault();

            float length = (float)((DeviceDisplay.MainDisplayInfo.Width / 4) *
                1920 / 1080);

            foreach (TemplateKit kit in kits)
            {
                // Integer arithmetic truncates at each step: a width of 1080 px at density 3 gives
                // (int)(1080/3/3)=120, then 120*1920/1080=213.
                kit.TemplatesPreviewHeight = ((int)(DeviceDisplay.MainDisplayInfo.Width /
                    DeviceDisplay.MainDisplayInfo.Density / 3) * 1920 / 1080);

                templateKitsViewModel.TemplateKitsCollection.Add(kit);
            }

            // Runs after both view model collections are filled.
            InitializeComponent();
        }

        public void InitializeJsonTemplates()
        {
            List<string> stocks = new List<string>();
            stocks.Add("Journal");
            stocks.Add("Moodboard");
            stocks.Add("Paper");
            stocks.Add("Polaroid");
            stocks.Add("Film2");

            foreach (string element in stocks)
            {
                TemplateKit templateKit = new TemplateKit();

                // The resource name is built from the kit name, for example
                // "InstaTemplate.Templates.Paper.json"; a missing resource returns null and leaves
                // the empty kit created above.
                Stream stream = (Stream)GetType().GetTypeInfo().Assembly.GetManifestResourceStream("InstaTemplate.Templates." + element + ".json");

                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        templateKit = JsonConvert.DeserializeObject<TemplateKit>(reader.ReadToEnd());
                    }
                }

                stream?.Close();
                stream?.Dispose();

                // A kit is added only when it has a Templates list, so an empty or failed kit is
                // skipped if that list is null.
                if (templateKit.Templates != null)
                {
                    foreach (Template template in templateKit.Templates)
                    {
                        // Tap lookups later compare `PreviewImage.Source.ToString()` against the
                        // tapped image, so this source acts as the matching key; an invalid or
                        // null `PreviewImageSource` makes the Uri constructor throw.
                        template.PreviewImage = new Image { Source = ImageSource.FromUri(new System.Uri(template.PreviewImageSource)) };
                    }

                    kits.Insert(0, templateKit);
                }
            }
        }

        /// <summary>
        /// Gets the raw bytes either by reading a stream source or by downloading a Uri source,
        /// then passes them to the platform `IMediaLibraryService` to be resized.
        /// </summary>
        protected async Task<ImageSource> ResizeImage(ImageSource imageSource, float width, float height)
        {
            var assemply = GetType().GetTypeInfo().Assembly;
            byte[] bytes = new byte[0x4000];
            string str = imageSource.ToString();
            if (imageSource is StreamImageSource)
            {
                StreamImageSource streamImageSource = (StreamImageSource)imageSource;
                var cancellationToken = new System.Threading.CancellationToken();
                // The stream is awaited, so the caller is not blocked while it is opened.
                var stream = await streamImageSource.Stream(cancellationToken);
                using (var memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    bytes = memoryStream.ToArray();
                }
                stream.Dispose();
            }
            else
            {
                // Any source that is neither a stream nor a Uri source makes this cast throw
                // `InvalidCastException`.
                UriImageSource uriImageSource = (UriImageSource)imageSource;
                Uri uri = uriImageSource.Uri;
                using (WebClient webClient = new WebClient())
                {
                    bytes = webClient.DownloadData(uri);
                }
            }
            var resizeImageService = Xamarin.Forms.DependencyService.Get<IMediaLibraryService>();
            var resizedImage = resizeImageService.ResizeImage(bytes, width, height);
            // The factory creates a new MemoryStream over the same resized bytes each time it is
            // called.
            return ImageSource.FromStream(() => new MemoryStream(resizedImage));
        }

        private async void OnTemplateTapped(object sender, EventArgs e)
        {
            // Walks a fixed XAML shape (StackLayout, Frame, AbsoluteLayout, CachedImage); if the
            // layout changes, these casts return null and the next access throws.
            var templateKit = (sender as StackLayout).Children[0] as Frame;

            var grid = templateKit.Children[0] as AbsoluteLayout;

            CachedImage imageView = grid.Children[0] as CachedImage;

            ImageSource imageSource = imageView.Source;

            // `First` throws `InvalidOperationException` if no template's preview source string
            // matches the tapped image.
            TemplateKit selectedTemplateKit = kits.First(x => x.Templates.Any(t => t.PreviewImage.Source.ToString().Equals(imageSource.ToString())));

            Template selectedTemplate = selectedTemplateKit.Templates.First(y => y.PreviewImage.Source.ToString().Equals(imageSource.ToString()));

            NetworkAccess current = Connectivity.NetworkAccess;

            // The page counts as offline only when both the service check and Essentials report no
            // internet.
            if (!Xamarin.Forms.DependencyService.Get<IHttpService>().IsNetworkAvailable() && current != NetworkAccess.Internet)
            {
                // While offline, only templates with an https element image are blocked; other
                // templates still open.
                if (selectedTemplate.TemplateElements.Any(x => x.ImageSource.Contains("https://")))
                {
                    await Application.Current.MainPage.DisplayAlert
                    ("You are currently offline", "Please check your internet connection and try again.", "Ok");

                    return;
                }
            }

            if (selectedTemplate.IsPremium == true)
            {
                // Premium templates open only if one of the two subscription product ids is owned;
                // otherwise the purchase popup is shown instead.
                var isPremium = await InAppPurchaseHelper.PremiumAccountPurchased(new string[] { "alsatec_yearly", "alsatec_montly" });

                if (isPremium)
                {
                    OpenTemplate(selectedTemplate);
                }
                else
                {
                    await PopupNavigation.Instance.PushAsync(new AlsatecPlusPage());
                }
            }
            else
            {
                OpenTemplate(selectedTemplate);
            }
        }

        async void OpenTemplate(Template selectedTemplate)
        {
            // The one-millisecond delay yields so the loading mask can appear before the edit page
            // is built on this thread. Because the method is `async void`, callers cannot await it
            // or catch its exceptions.
            UserDialogs.Instance.ShowLoading("", Acr.UserDialogs.MaskType.Black);
            await Task.Delay(1);

            Analytics.TrackEvent("Select story", new System.Collections.Generic.Dictionary<string, string> {
                { "Template", selectedTemplate.Name }});

            EditThemplatePage editThemplatePage = new EditThemplatePage(selectedTemplate);
            UserDialogs.Instance.HideLoading();
            await Navigation.PushAsync(editThemplatePage);
        }

        private async void OnSeeAllTapped(object sender, EventArgs e)
        {
            // The kit name is read from the first child of the tapped element's parent
            // StackLayout, and `First` throws if no kit has that name.
            var label = ((sender as StackLayout).Parent as StackLayout).Children[0] as Label;
            var kitName = label.Text;

            TemplateKit selectedTemplateKit = kits.First(x => x.Name.Equals(kitName));

            NetworkAccess current = Connectivity.NetworkAccess;

            // Uses the same two-way offline test as `OnTemplateTapped`, but here any kit is
            // blocked while offline, whatever its contents.
            if (!Xamarin.Forms.DependencyService.Get<IHttpService>().IsNetworkAvailable() && current != NetworkAccess.Internet)
            {
                await Application.Current.MainPage.DisplayAlert
                     ("You are currently offline", "Please check your internet connection and try again.", "Ok");
            }
            else
            {
                UserDialogs.Instance.ShowLoading("", Acr.UserDialogs.MaskType.Black);
                await Task.Delay(1);
                TemplateKitsPage page = new TemplateKitsPage(selectedTemplateKit);
                UserDialogs.Instance.HideLoading();
                await Navigation.PushAsync(page);
            }
        }

        void OnTemplateKitTapped(object sender, EventArgs args)
        {
            var grid = (sender as StackLayout).Children[0] as Grid;

            var topCategory = grid.Children[0] as Frame;

            var label = topCategory.Children[0] as Label;

            // The kit collection is cleared here and refilled below with the same kits in the same
            // order; the highlight colors change in between.
            templateKitsViewModel.TemplateKitsCollection.Clear();

            // Kits are matched by name, so with duplicate names only the first match is recolored
            // or selected.
            kits.FirstOrDefault(x => x.Name.Equals(selectedKit.Name)).NameBackgroungColor = Color.White;

            kits.FirstOrDefault(x => x.Name.Equals(label.Text)).NameBackgroungColor = Color.LightGray;

            selectedKit = kits.FirstOrDefault(x => x.Name.Equals(label.Text));

            foreach (TemplateKit templateKit in kits)
            {
                templateKitsViewModel.TemplateKitsCollection.Add(templateKit);
            }

            // The selected kit's templates replace the whole template collection, as the
            // constructor does for the first kit.
            var templates = selectedKit.Templates;

            templateKitsViewModel.Templates.Clear();

            float lenght = (float)((DeviceDisplay.MainDisplayInfo.Width / 2 - 30) *
                1920 / 1080);

            foreach (Template template in templates)
            {
                templateKitsViewModel.Templates.Add(template);
            }
        }
    }
}
