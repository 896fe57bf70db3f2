using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Essentials;
using InstaTemplate.Services;
using InstaTemplate.Models;

namespace InstaTemplate.Views
{
    [DesignTimeVisible(false)]
    public partial class TemplatePage : ContentPage
    {
        public TemplatePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the list in code; its items bind to TemplateKitsCollection on whatever
        /// BindingContext the page receives.
        /// </summary>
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
                ItemTemplate = new DataTemplate(LoadDataTemplate)
            };
            kitsView.SetBinding(ItemsView.ItemsSourceProperty, "TemplateKitsCollection");

            Content = kitsView;
        }
    }
}
