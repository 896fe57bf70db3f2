// Stand-in for FFImageLoading.Forms: CachedImage is an image view whose Source binds like an
// Image's; loading, caching and decoding the picture are the device renderer's part, so the other
// settings are only kept.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), default(ImageSource));

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public ImageSource LoadingPlaceholder { get; set; }

        public TimeSpan CacheDuration { get; set; }

        public bool BitmapOptimizations { get; set; }

        public bool DownsampleUseDipUnits { get; set; }

        public bool DownsampleToViewSize { get; set; }

        public bool TransparencyEnabled { get; set; }

        public Aspect Aspect { get; set; }
    }
}
