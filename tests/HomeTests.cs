/*
 * Checks what a freshly started Phone shows on the home page: the navigation bar colours and
 * title, the started AppCenter services, and the kits in KitNames order in both the kit strip and
 * the categories list. Tapping a kit moves the grey highlight and swaps the templates list. See
 * All alerts while offline and otherwise pushes the kit's templates page.
 */
using System.Linq;
using System.Threading.Tasks;
using InstaTemplate.Models;
using InstaTemplate.Views;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xunit;

namespace InstaTemplate.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// The expected kit order, which the kit strip and the categories list share.
        /// </summary>
        static readonly string[] KitNames = { "Film2", "Polaroid", "Paper", "Moodboard", "Journal", "Classic", "Film", "Digital", "Grid" };

        [Fact]
        public void StartShowsTheHomePageInTheNavigationBarColours()
        {
            var phone = Support.Start();

            var navigation = Assert.IsType<CustomNavigationPage>(phone.App.MainPage);
            Assert.IsType<TemplatePage>(navigation.CurrentPage);
            Assert.Equal("ALSATEC", navigation.Title);
            Assert.Equal(Color.FromHex("889479"), navigation.BarBackgroundColor);
            Assert.Equal(Color.FromHex("F7F2EE"), navigation.BarTextColor);
            // Both services must be started in this order, with no error recorded during start.
            Assert.Equal(new[] { typeof(Analytics), typeof(Crashes) }, AppCenter.StartedServices);
            Assert.Empty(Crashes.Errors);
        }

        [Fact]
        public void HomeListsEveryKitAndShowsTheFirstKitsTemplates()
        {
            var home = Support.Start().Home();

            var kits = home.KitStrip().ItemsSource.Cast<TemplateKit>().ToList();
            Assert.Equal(KitNames, kits.Select(x => x.Name));
            Assert.Equal(KitNames, home.Categories().ItemsSource.Cast<TemplateKit>().Select(x => x.Name));
            Assert.All(kits, x => Assert.NotEmpty(x.Templates));
            // LightGray marks the selected kit; at start that is the first kit, and its templates
            // fill TemplatesList.
            Assert.Equal(Color.LightGray, kits[0].NameBackgroungColor);
            Assert.All(kits.Skip(1), x => Assert.NotEqual(Color.LightGray, x.NameBackgroungColor));
            Assert.Equal(kits[0].Templates, home.TemplatesList().ItemsSource.Cast<Template>());
        }

        [Fact]
        public void TappingAKitMovesTheHighlightAndItsTemplates()
        {
            var phone = Support.Start();
            var home = phone.Home();

            phone.TapKit("Classic");

            var kits = home.KitStrip().ItemsSource.Cast<TemplateKit>().ToList();
            // After the tap exactly one kit is grey, and Film2, the first kit, turns White.
            Assert.Equal(new[] { "Classic" }, kits.Where(x => x.NameBackgroungColor == Color.LightGray).Select(x => x.Name));
            Assert.Equal(Color.White, kits.Single(x => x.Name == "Film2").NameBackgroungColor);
            Assert.Equal(kits.Single(x => x.Name == "Classic").Templates, home.TemplatesList().ItemsSource.Cast<Template>());
        }

        [Fact]
        public async Task SeeAllOpensTheKitsTemplatesAndOfflineAlerts()
        {
            var phone = Support.Start();
            var categories = phone.Home().Categories();
            // Realizes the categories row for Journal, found by its index among the list's items.
            var journal = (Grid)phone.Realize(categories, categories.IndexOf(x => ((TemplateKit)x).Name == "Journal"));

            // Offline, See All shows an alert and leaves only the home page on the navigation
            // stack.
            phone.NetworkOn = false;
            phone.TapText(journal, "See All");
            await Support.Until(() => phone.Alerts.Count == 1);
            Assert.Equal("You are currently offline", phone.Alerts[0].Key);
            Assert.Equal(1, phone.Navigation().StackDepth);

            // Back online, the same row pushes a TemplateKitsPage whose templatesList holds
            // Journal's only template.
            phone.NetworkOn = true;
            phone.TapText(journal, "See All");
            await Support.Until(() => phone.Navigation().StackDepth == 2);
            var page = Assert.IsType<TemplateKitsPage>(phone.Navigation().CurrentPage);
            var list = page.FindByName<DLToolkit.Forms.Controls.FlowListView>("templatesList");
            Assert.Equal(new[] { "Journal 1" }, list.FlowItemsSource.Cast<Template>().Select(x => x.Name));
        }
    }
}
