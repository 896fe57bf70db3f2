/*
 * Builds the item template for a list of templates. Each item is a horizontal stack holding a
 * fixed-size frame, inside which an absolute layout places a small badge over a cached preview
 * image. Bindings read PreviewImage.Source and IsPremium from each item's binding context, and
 * taps anywhere on the item go to OnTemplateTapped.
 */
using System;
using System.ComponentModel;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace InstaTemplate.Views
{

    public partial class TemplatePage : ContentPage
    {
        private DataTemplate CreateTemplateItemTemplate()
        {
            // The factory runs for each item it builds, so every item gets its own recognizer,
            // frame and images rather than sharing instances.
            return new DataTemplate(() =>
            {
                var frameColor = Color.FromRgb(247, 242, 238);

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += OnTemplateTapped;

                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };
                // The tap is attached to the outer stack; the frame and preview image are
                // input-transparent, so taps on them reach this recognizer.
                itemLayout.GestureRecognizers.Add(tapGesture);

                var imgFrame = new Frame
                {
                    Padding = new Thickness(0),
                    BackgroundColor = frameColor,
                    WidthRequest = 128,
                    HeightRequest = 229,
                    Margin = new Thickness(5, 5, 5, 5),
                    CornerRadius = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HasShadow = false,
                    BorderColor = frameColor,
                    IsClippedToBounds = true,
                    InputTransparent = true
                };

                var imageLayout = new AbsoluteLayout();

                var previewImage = new CachedImage
                {
                    DownsampleUseDipUnits = false,
                    LoadingPlaceholder = ImageSource.FromFile("my_loading_512.gif"),
                    CacheDuration = TimeSpan.FromDays(5),
                    BitmapOptimizations = true,
                    Aspect = Aspect.AspectFit,
                    InputTransparent = true
                };
                // The nested path means each bound item must expose a PreviewImage whose Source
                // holds the image to load.
                previewImage.SetBinding(CachedImage.SourceProperty, "PreviewImage.Source");
                imageLayout.Children.Add(previewImage);

                var premiumBadge = new Image
                {
                    WidthRequest = 16,
                    HeightRequest = 16,
                    Source = ImageSource.FromFile("Plus.png"),
                    Aspect = Aspect.AspectFit
                };
                // The badge is shown only when the item's IsPremium is true.
                premiumBadge.SetBinding(VisualElement.IsVisibleProperty, "IsPremium");
                AbsoluteLayout.SetLayoutBounds(premiumBadge, new Rectangle(0.9, 0.04, 14, 14));
                // With PositionProportional, x and y are fractions of the space left after the
                // badge's 14-unit size. For example, in a 128-wide layout the badge's x is 0.9 ×
                // (128 − 14) = 102.6.
                AbsoluteLayout.SetLayoutFlags(premiumBadge, AbsoluteLayoutFlags.PositionProportional);
                imageLayout.Children.Add(premiumBadge);

                imgFrame.Content = imageLayout;
                itemLayout.Children.Add(imgFrame);

                return itemLayout;
            });
        }
    }
}
