/*
 * An Editor subclass that re-measures itself whenever its text changes and exposes a bindable
 * horizontal text alignment, which defaults to Center.
 */
using Rg.Plugins.Popup.Animations.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace InstaTemplate.Controls
{
    public class ExtendedEditor : Editor
    {
        public ExtendedEditor()
        {
            // Invalidating the measure on every text change makes the layout recompute the
            // editor's size for the new content.
            TextChanged += (sender, e) => InvalidateMeasure();
        }

        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(
            nameof(HorizontalTextAlignment),
            typeof(TextAlignment),
            typeof(ExtendedEditor),
            TextAlignment.Center,
            BindingMode.OneWay);

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment) GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }
    }
}
