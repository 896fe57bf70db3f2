/*
 * Builds the item views for a template list. When the page appears, the list either gets the bound
 * view model's Templates as its items or, if that collection is empty, an item template that shows
 * each item's Name above its cached preview image. LoadCategoryTemplate separately builds a
 * category block: a header with a title and a tappable See All area, a horizontal list bound to
 * Templates, and a divider image. The block's bindings resolve against whatever binding context
 * the returned grid is given.
 */
using System;
using System.ComponentModel;
using InstaTemplate.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;
using Image = FFImageLoading.Forms.CachedImage;

namespace InstaTemplate.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplatePage : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be a TemplateKitsViewModel when the page appears.
            // A different type makes the cast throw, and a null context makes the Templates access
            // throw.
            if (((TemplateKitsViewModel)BindingContext).Templates.Count > 0)
            {
                // The list shares the page's view model; ItemsSource is assigned directly rather
                // than bound, so replacing the Templates collection later is not seen by the list.
                templatesList.BindingContext = BindingContext;
                templatesList.ItemsSource = ((TemplateKitsViewModel)BindingContext).Templates;
            }
            else
                templatesList.ItemTemplate = new DataTemplate(() =>
                {

                // The factory runs for each realized item, so every item gets its own views. iOS
                // takes the font family name, while Android takes the asset file plus a family
                // name after the # sign.
                var title = new Label()
                {
                    FontSize = 22,
                    TextColor = Color.White,
                    FontFamily = Device.RuntimePlatform == Device.iOS ? "Julius Sans One" : "JuliusSansOne-Regular.ttf#Open Sans",
                    Margin = (Device.RuntimePlatform == Device.iOS ? new Thickness(12, 11, 12, 10) : new Thickness(12, 0, 12, 0)),
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                };
                // Resolves against the item's own context, not the page's view model.
                title.SetBinding(Label.TextProperty, "Name");
                // Image is the FFImageLoading CachedImage alias: files stay cached for 15 days and
                // are decoded at the view's size.
                var cachedImage = new Image()
                {
                    BackgroundColor = Color.White,
                    TransparencyEnabled = false,
                    DownsampleToViewSize = true,
                    CacheDuration = TimeSpan.FromDays(15),
                    Margin = new Thickness(8)
                };
                // Binds through the item's PreviewImage to its Source.
                cachedImage.SetBinding(Image.SourceProperty, "PreviewImage.Source");
                var stackLayout = new StackLayout();
                stackLayout.Orientation = StackOrientation.Vertical;
                stackLayout.Children.Add(title);
                stackLayout.Children.Add(cachedImage);
                return stackLayout;
                });

        }

        /// <summary>
        /// Returns the grid as object, so callers must cast it to use it as a view; every binding
        /// inside targets the grid's binding context.
        /// </summary>
        private object LoadCategoryTemplate()
        {
            var grid = new Grid();
            // Three fixed rows (44 header, 245 list, 10 divider) in one auto-width column that
            // sizes to its widest child.
            grid.RowDefinitions.Add(new RowDefinition { Height = 44 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 245 });
            grid.RowDefinitions.Add(new RowDefinition { Height = 10 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var header = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(header, 0);

            var title = new Label()
            {
                WidthRequest = 200,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 22,
                TextColor = Color.Black,
                FontFamily = Device.RuntimePlatform == Device.iOS ? "Julius Sans One" : "JuliusSansOne-Regular.ttf#Open Sans",
                Margin = (Device.RuntimePlatform == Device.iOS ? new Thickness(12, 11, 12, 10) : new Thickness(12, 0, 12, 0))
            };
            title.SetBinding(Label.TextProperty, "Name");
            header.Children.Add(title);

            // EndAndExpand pushes this area to the far end of the header row.
            var seeAllLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HeightRequest = 22,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            // A tap anywhere in the layout, label included, raises OnSeeAllTapped with the layout
            // as sender.
            var seeAllTap = new TapGestureRecognizer();
            seeAllTap.Tapped += OnSeeAllTapped;
            seeAllLayout.GestureRecognizers.Add(seeAllTap);

            var seeAllLabel = new Label()
            {
                Text = "See All",
                HeightRequest = 22,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromHex("#F7F2EE"),
                FontSize = 16,
                TextColor = Color.FromHex("#889479"),
                FontFamily = Device.RuntimePlatform == Device.iOS ? "Julius Sans One" : "JuliusSansOne-Regular.ttf#Open Sans",
                Margin = (Device.RuntimePlatform == Device.iOS ? new Thickness(12, 11, 12, 10) : new Thickness(12, 0, 12, 0))
            };
            seeAllLayout.Children.Add(seeAllLabel);
            header.Children.Add(seeAllLayout);
            grid.Children.Add(header);

            // StyleId does not register a name, so the list gets a name scope below.
            var templateList = new CollectionView()
            {
                StyleId = "templatesList",
                ItemsLayout = LinearItemsLayout.Horizontal,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                BackgroundColor = Color.Default,
                HorizontalOptions = LayoutOptions.Center,
                ItemTemplate = CreateTemplateItemTemplate()
            };
            Grid.SetRow(templateList, 1);
            // Expects the grid's context to expose a Templates collection.
            templateList.SetBinding(ItemsView.ItemsSourceProperty, "Templates");
            grid.Children.Add(templateList);

            // A scope of its own on the grid makes grid.FindByName("templatesList") return this
            // list, so each category grid resolves its own list apart from the page's names.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);
            ((INameScope)nameScope).RegisterName("templatesList", templateList);

            // Fully qualified because Image here means CachedImage. InputTransparent keeps the
            // divider from catching touches.
            var lineStroke = new Xamarin.Forms.Image()
            {
                Source = "LineStroke.png",
                Margin = new Thickness(16, 2, 16, 2),
                Aspect = Aspect.AspectFit,
                InputTransparent = true
            };
            Grid.SetRow(lineStroke, 2);
            grid.Children.Add(lineStroke);

            return grid;
        }
    }
}
