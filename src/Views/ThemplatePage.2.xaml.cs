/*
 * Builds the page in code, stacking a kit strip, the selected kit's templates, and a full kit
 * list.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Essentials;
using InstaTemplate.Models;

namespace InstaTemplate.Views
{
    public partial class TemplatePage : ContentPage
    {
        /// <summary>
        /// Set to this page itself.
        /// </summary>
        private TemplatePage TemplateKits;
        private CollectionView templatesList;

        private void InitializeComponent()
        {
            if (StyleId == null)
            {
                StyleId = "TemplateKits";
            }
            TemplateKits = this;
            Title = "ALSATEC";
            NavigationPage.SetHasNavigationBar(this, true);

            var kitsView = new CollectionView
            {
                ItemsLayout = LinearItemsLayout.Vertical,
                BackgroundColor = Color.FromHex("#F7F2EE"),
                ItemTemplate = new DataTemplate(LoadCategoryTemplate)
            };
            kitsView.SetBinding(ItemsView.ItemsSourceProperty, "TemplateKitsCollection");

            // The kit strip: OnTemplateKitTapped reads the tapped kit's name through
            // StackLayout > Grid > Frame > Label.
            var kitStrip = new CollectionView
            {
                ItemsLayout = LinearItemsLayout.Horizontal,
                HeightRequest = 50,
                ItemTemplate = new DataTemplate(() =>
                {
                    var name = new Label();
                    name.SetBinding(Label.TextProperty, "Name");
                    var nameFrame = new Frame { Content = name };
                    nameFrame.SetBinding(BackgroundColorProperty, "NameBackgroungColor");
                    var kitTap = new TapGestureRecognizer();
                    kitTap.Tapped += OnTemplateKitTapped;
                    var kitLayout = new StackLayout { Children = { new Grid { Children = { nameFrame } } } };
                    kitLayout.GestureRecognizers.Add(kitTap);
                    return kitLayout;
                })
            };
            kitStrip.SetBinding(ItemsView.ItemsSourceProperty, "TemplateKitsCollection");

            // The selected kit's templates; OnAppearing gives it its items.
            templatesList = new CollectionView
            {
                ItemsLayout = LinearItemsLayout.Horizontal,
                HeightRequest = 245,
                ItemTemplate = CreateTemplateItemTemplate()
            };

            Content = new StackLayout { Children = { kitStrip, templatesList, kitsView } };
        }
    }
}
