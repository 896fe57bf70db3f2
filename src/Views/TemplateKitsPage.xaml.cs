/*
 * Lists the templates of one kit and opens the one the user taps. The constructor copies the kit's
 * templates into a view model that becomes the binding context, then sizes the rows from the
 * screen width. A tap finds the template whose preview source matches the tapped image. It stops
 * with an alert when offline and the template needs https images. Premium templates need a
 * subscription; otherwise a purchase popup is shown.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using InstaTemplate.Models;
using InstaTemplate.ViewModels;

namespace InstaTemplate.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemplateKitsPage : ContentPage
	{
		TemplateKitsViewModel templateKitsViewModel;
		TemplateKit selectedKit;

		public TemplateKitsPage(TemplateKit template)
		{        
			templateKitsViewModel = new TemplateKitsViewModel();

			selectedKit = template;
			// Templates are copied before the binding context is set and before
			// InitializeComponent, so the list binds to a filled collection.
			foreach (var item in selectedKit.Templates)
			{
				templateKitsViewModel.Templates.Add(item);
			}
			BindingContext = templateKitsViewModel;
			    
			InitializeComponent();
			// Half the screen width in device units, minus 10, scaled to a 1920:1080 aspect with
			// integer math; for example 1080 px at density 3 gives 170, then 170*1920/1080 = 302.
			this.templatesList.RowHeight = ((int)(DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density / 2 - 10) * 1920 / 1080);
		}


		/// <summary>
		/// Reads the image bytes from a stream source or downloads them from the URI, then lets the
		/// platform media service resize them. Any source that is not a stream is cast to
		/// UriImageSource.
		/// </summary>
		protected async Task<ImageSource> ResizeImage(ImageSource imageSource, float width, float height)
		{
			byte[] imageBuffer = new byte[16 * 1024];

			if (imageSource is StreamImageSource)
			{

				StreamImageSource streamImageSource = (StreamImageSource)imageSource;
				System.Threading.CancellationToken cancellationToken = System.Threading.CancellationToken.None;
				Task<Stream> task = streamImageSource.Stream(cancellationToken);
				Stream stream = await task;
				using (MemoryStream ms = new MemoryStream())
				{
					stream.CopyTo(ms);
					imageBuffer = ms.ToArray();
					ms.Close();
					ms.Dispose();
				}
				stream.Close();
				stream.Dispose();
			}
			else
			{
				Uri uri = ((UriImageSource)imageSource).Uri;
				using (WebClient webClient = new WebClient())
				{
					imageBuffer = webClient.DownloadData(uri);
				}
			}

			var mediaLibraryService = Xamarin.Forms.DependencyService.Get<InstaTemplate.DependencyService.IMediaLibraryService>();
			var resizedImage = mediaLibraryService.ResizeImage(imageBuffer, width, height);
			// The factory creates a fresh MemoryStream over the resized bytes each time the source
			// is read.
			return ImageSource.FromStream(() => new MemoryStream(resizedImage));
		}

		async void OnTemplateTapped(object sender, EventArgs e)
		{
			// Relies on the XAML layout: the first child of each level leads down to the
			// CachedImage.
			var s = sender as StackLayout;
			var frame = s.Children[0] as Frame;
			var parentLayout = frame.Children[0] as AbsoluteLayout;
			var img = parentLayout.Children[0] as CachedImage;
			var source = img.Source;

			// First throws if no preview's string form matches the tapped source.
			var selectedTemplate = selectedKit.Templates.First(y => y.PreviewImage.Source.ToString().Equals(source.ToString()));

			var networkStatus = Connectivity.NetworkAccess;

			// Counts as offline only when both the platform HTTP service and Essentials report no
			// internet.
			if (!Xamarin.Forms.DependencyService.Get<InstaTemplate.DependencyService.IHttpService>().IsNetworkAvailable() && networkStatus != NetworkAccess.Internet)
			{
				if (selectedTemplate.TemplateElements.Any(x => x.ImageSource.Contains("https://")))
				{
					await Application.Current.MainPage.DisplayAlert("You are currently offline", "Please check your internet connection and try again.", "Ok");
					return;
				}
			}
			if (selectedTemplate.IsPremium)
			{
				var subscribed = await InstaTemplate.Helpers.PurchaseHelpers.InAppPurchaseHelper.PremiumAccountPurchased(new string[] { "alsatec_yearly", "alsatec_montly" });
				if (subscribed)
				{
					OpenTemplate(selectedTemplate);
				}
				else
				{
					AlsatecPlusPage popup = new AlsatecPlusPage();
					await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
				}
			}
			else
			{
				OpenTemplate(selectedTemplate);
			}
		}

		async void OpenTemplate(Template selectedTemplate)
		{
			Acr.UserDialogs.UserDialogs.Instance.ShowLoading("", Acr.UserDialogs.MaskType.Black);
			// Yields once so the loading mask can appear before the edit page is built.
			await Task.Delay(1);
			Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Select story", new Dictionary<string, string>()
			{
				{"Template", selectedTemplate.Name }
			});
			var editThemplePage = new EditThemplatePage(selectedTemplate);
			Acr.UserDialogs.UserDialogs.Instance.HideLoading();
			await Navigation.PushAsync(editThemplePage);
		}
	}

	/// <summary>
	/// Holds a column and line position plus float X and Y offsets.
	/// </summary>
	public struct TextPosition
	{
		public int Column { get; set; }
		public int Line { get; set; }
		public float XOffset { get; set; }
		public float YOffset { get; set; }
	}

}
