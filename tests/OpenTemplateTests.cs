/*
 * Drives the app through Support's helpers to check each way a tapped template reaches the editor
 * page: from the home list, and from a kit's "See All" page. It also checks the two guards that
 * can stop the editor from opening, the network for templates with online images and a
 * subscription for premium ones. Each test starts a fresh app with Support.Start and waits with
 * Support.Until. It then checks the navigation stack depth, the recorded analytics events, the
 * alerts or the popup stack. The subscription tests share OpenSubscription, which taps the first
 * premium template and returns the popup it opens; they then use its buttons against the in-app
 * billing record.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using DLToolkit.Forms.Controls;
using InstaTemplate.Models;
using InstaTemplate.Views;
using Microsoft.AppCenter.Analytics;
using Plugin.InAppBilling;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace InstaTemplate.Tests
{
    public class OpenTemplateTests
    {
        [Fact]
        public async Task TappingATemplateOnHomeOpensTheEditor()
        {
            var phone = Support.Start();

            await phone.OpenTemplate("Classic", "Classic 3");

            // Single fails unless the tap logged the "Select story" event exactly once, so this
            // also checks the editor was opened only once.
            var opened = Analytics.Events.Single(x => x.Key == "Select story");
            Assert.Equal("Classic 3", opened.Value["Template"]);
            // A depth of 2 means the editor sits on top of the home page, which Support.Home reads
            // as the navigation root.
            Assert.Equal(2, phone.Navigation().StackDepth);
        }

        [Fact]
        public async Task TappingATemplateOfSeeAllOpensTheEditor()
        {
            var phone = Support.Start();
            var categories = phone.Home().Categories();
            // Categories is the third child of the home layout; TapText climbs from the "See All"
            // label inside the Paper kit's row to the nearest view that takes taps.
            phone.TapText(phone.Realize(categories, categories.IndexOf(x => ((TemplateKit)x).Name == "Paper")), "See All");
            await Support.Until(() => phone.Navigation().CurrentPage is TemplateKitsPage);

            var list = phone.Navigation().CurrentPage.FindByName<FlowListView>("templatesList");
            // The realized row is a Grid whose first child is the kit's first template, which the
            // assertion below expects to be "Paper 1".
            var row = (Grid)phone.Realize(list, 0);
            phone.Tap((View)row.Children[0]);

            await Support.Until(() => phone.Navigation().CurrentPage is EditThemplatePage);
            Assert.Equal("Paper 1", Analytics.Events.Single(x => x.Key == "Select story").Value["Template"]);
        }

        [Fact]
        public async Task AnOnlineTemplateOpensOnlyWithTheNetwork()
        {
            var phone = Support.Start();
            // The HTTP folder is fresh; for each https image address of the first Digital
            // template, a teal 40x60 PNG named after its file name is written into it, and the
            // centre-pixel check at the end expects that teal.
            phone.Http.Folder = Support.Folder("web");
            phone.TapKit("Digital");
            var list = phone.Home().TemplatesList();
            var digital = list.ItemsSource.Cast<Template>().First();
            foreach (var address in digital.TemplateElements.Select(x => x.ImageSource).Where(x => x.Contains("https")))
                Support.WritePicture(phone.Http.Folder, Path.GetFileName(new Uri(address).AbsolutePath), SKColors.Teal);

            // With the network off, the tap must raise exactly one alert keyed with the offline
            // message and leave the home page alone on the stack.
            phone.NetworkOn = false;
            phone.Tap(phone.Realize(list, 0));
            await Support.Until(() => phone.Alerts.Count == 1);
            Assert.Equal("You are currently offline", phone.Alerts[0].Key);
            Assert.Equal(1, phone.Navigation().StackDepth);

            // The list was read before, so the second tap goes to the same Digital template, now
            // with the network back.
            phone.NetworkOn = true;
            phone.Tap(phone.Realize(list, 0));
            await Support.Until(() => phone.Navigation().CurrentPage is EditThemplatePage);
            // The background element's bitmap is teal at its centre only if it was loaded from the
            // picture written above.
            var background = ((EditThemplatePage)phone.Navigation().CurrentPage).Elements().First(x => x.IsBackground);
            Assert.Equal(SKColors.Teal, background.Bitmap.CenterPixel());
        }

        [Fact]
        public async Task APremiumTemplateOpensOnlyWithASubscription()
        {
            var phone = Support.Start();
            var list = phone.Home().TemplatesList();
            // IndexOf returns the position of the first premium template in the home list.
            var premium = list.IndexOf(x => ((Template)x).IsPremium);

            phone.Tap(phone.Realize(list, premium));
            // Without a subscription the tap pushes one popup instead of the editor, so the stack
            // depth stays 1.
            await Support.Until(() => PopupNavigation.Instance.PopupStack.Count == 1);
            Assert.IsType<AlsatecPlusPage>(PopupNavigation.Instance.PopupStack[0]);
            Assert.Equal(1, phone.Navigation().StackDepth);

            await PopupNavigation.Instance.PopAllAsync();
            // Once the yearly subscription is recorded as owned, tapping the same item opens the
            // editor and leaves no popup.
            CrossInAppBilling.Current.RecordOwned("alsatec_yearly", ItemType.Subscription);
            phone.Tap(phone.Realize(list, premium));
            await Support.Until(() => phone.Navigation().CurrentPage is EditThemplatePage);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        /// <summary>
        /// Taps the first premium template and waits until exactly one popup is on the stack, then
        /// returns it; Until throws a TimeoutException if none appears within ten seconds.
        /// </summary>
        static async Task<AlsatecPlusPage> OpenSubscription(Platform.Phone phone)
        {
            var list = phone.Home().TemplatesList();
            phone.Tap(phone.Realize(list, list.IndexOf(x => ((Template)x).IsPremium)));
            await Support.Until(() => PopupNavigation.Instance.PopupStack.Count == 1);
            return (AlsatecPlusPage)PopupNavigation.Instance.PopupStack[0];
        }

        [Fact]
        public async Task SubscriptionPurchasesAreAskedForAndTheUnpaidStoreKeepsThePopup()
        {
            var phone = Support.Start();
            var popup = await OpenSubscription(phone);

            // Label texts must match exactly; each tap goes to the nearest ancestor of the label
            // that has gesture recognizers.
            phone.TapText(popup, "Annual -");
            phone.TapText(popup, "Monthly");

            // Waiting for both requests and for the loading dialog to close lets the assertions
            // see the state after the store has answered.
            await Support.Until(() => CrossInAppBilling.Current.PurchaseRequests.Count == 2 && !UserDialogs.Instance.IsLoading);
            Assert.Equal(new[] { "alsatec_yearly", "alsatec_montly" }, CrossInAppBilling.Current.PurchaseRequests);
            // Nothing is recorded as owned, so neither purchase completes, and the same popup
            // instance stays the only one on the stack.
            Assert.Same(popup, PopupNavigation.Instance.PopupStack.Single());
        }

        [Fact]
        public async Task SubscriptionRestoreLinksAndClose()
        {
            var phone = Support.Start();
            var popup = await OpenSubscription(phone);

            // With nothing owned, restore must show "Unable to restore" and keep the popup open.
            phone.TapText(popup, "Restore purchases");
            await Support.Until(() => phone.Alerts.Count == 1);
            Assert.Equal("Unable to restore", phone.Alerts[0].Key);
            Assert.Single(PopupNavigation.Instance.PopupStack);

            phone.TapText(popup, "Terms of service");
            phone.TapText(popup, "Privacy policy");
            // OpenedUris keeps the links in tap order, so the terms link comes first and the
            // privacy link second.
            Assert.Equal(new[] { "http://www.templates.example/about-us.html", "http://www.templates.example/learn.html" },
                phone.OpenedUris.Select(x => x.ToString()));

            // After the monthly subscription is owned, restore must add a second alert and close
            // the popup; Until waits for both.
            CrossInAppBilling.Current.RecordOwned("alsatec_montly", ItemType.Subscription);
            phone.TapText(popup, "Restore purchases");
            await Support.Until(() => phone.Alerts.Count == 2 && PopupNavigation.Instance.PopupStack.Count == 0);
            Assert.Equal("Purchases are restored", phone.Alerts[1].Key);

            // Forgetting ownership makes the premium template open the popup again.
            CrossInAppBilling.Current.ForgetOwned();
            popup = await OpenSubscription(phone);
            ((IButtonController)popup.Descendants().OfType<ImageButton>().Single()).SendClicked();
            // Clicking the popup's only ImageButton through IButtonController, without a gesture
            // lookup, must empty the popup stack.
            await Support.Until(() => PopupNavigation.Instance.PopupStack.Count == 0);
        }
    }
}
