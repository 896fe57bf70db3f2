/*
 * Shows a popup that sells yearly and monthly premium memberships and can restore earlier
 * purchases. Each buy handler shows a loading indicator, awaits InAppPurchaseHelper, hides the
 * indicator on both outcomes and closes every open popup on success. Restore checks both product
 * ids and reports the result in an alert.
 */
using System;
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SkiaSharp;
using SkiaSharp.Views.Forms;

using InstaTemplate.Helpers;

using Acr.UserDialogs;

using InstaTemplate.Helpers.PurchaseHelpers;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;

namespace InstaTemplate.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[DesignTimeVisible(false)]
	public partial class AlsatecPlusPage : PopupPage {
		string payload;
		/// <summary>
		/// Product ids handed to InAppPurchaseHelper; set in the constructor before any handler can
		/// run.
		/// </summary>
		string yearlyMembershipId;
		string monthlyMembershipId;

		public AlsatecPlusPage() {
			yearlyMembershipId = "alsatec_yearly";
			monthlyMembershipId = "alsatec_montly";
			InitializeComponent();

			Random rnd = new Random();
			// The upper bound of Next is exclusive, so the value lies from 1000 to 499999.
			int i = rnd.Next(1000, 500000);
			payload = i.ToString();
		}

		protected void ToTermsOrService(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://www.templates.example/about-us.html"));
		}

		protected void ToPrivacyPolicy(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://www.templates.example/learn.html"));
		}

		protected async void OnRestorePurchasesTapped(object sender, EventArgs e) {
			UserDialogs.Instance.ShowLoading("", MaskType.None);
			// Both ids are passed, so owning either membership counts as purchased.
			bool purchased = await InAppPurchaseHelper.PremiumAccountPurchased(
				new string[] { yearlyMembershipId, monthlyMembershipId });

			if (purchased) {
				UserDialogs.Instance.HideLoading();
				await Application.Current.MainPage.DisplayAlert(
					"Purchases are restored",
					"Thanks for buying premium!",
					"Ok");
				// PopAllAsync clears the whole popup stack, not just this page.
				await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
			} else {
				UserDialogs.Instance.HideLoading();
				await Application.Current.MainPage.DisplayAlert(
					"Unable to restore", "This item was not purchased by current Apple ID.", "Ok");
			}
		}

		async void ButtonYearlyMembershipTapped(object sender, EventArgs e) {
			UserDialogs.Instance.ShowLoading("", MaskType.None);
			bool purchased = await InAppPurchaseHelper.PurchaseItem(yearlyMembershipId);

			if (purchased) {
				UserDialogs.Instance.HideLoading();
				await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
			} else {
				// On a failed or cancelled purchase the page stays open, so the user can try
				// again.
				UserDialogs.Instance.HideLoading();
			}
		}

		async void ButtonMonthlyMembershipTapped(object sender, EventArgs e) {
			UserDialogs.Instance.ShowLoading("", MaskType.None);
			bool purchased = await InAppPurchaseHelper.PurchaseItem(monthlyMembershipId);

			if (purchased) {
				UserDialogs.Instance.HideLoading();
				await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
			} else {
				UserDialogs.Instance.HideLoading();
			}
		}

		/// <summary>
		/// The close button also clears every popup, matching the success paths.
		/// </summary>
		async void OnXClicked(object sender, EventArgs e) {
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
		}
	}
}
