/*
 * Carries one template element's layout and content as plain properties: image sources and mask,
 * size, position, rotation, clip path, text settings and cross-button offsets. Many of the names
 * match properties of TouchManipulationBitmap, which does the drawing and hit testing.
 */
using Xamarin.Forms;
using InstaTemplate.Enums;
namespace InstaTemplate.Models
{
    public class ImageData
    {
        public string ImageSource { get; set; }
        public string ImageSource540x960 { get; set; }
        public string MaskImageSource { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsBackground { get; set; }
        public string BackgroundColour { get; set; }
        public bool IsPicture { get; set; }
        public float Left { get; set; }
        // Для указания контента текст и цвета в TextPresenter
        public string Text { get; set; }
        public string TextColour { get; set; }
        public string TextFontFamily { get; set; }
        public int TextX { get; set; }
        public int TextY { get; set; }
        public int TextSize { get; set; }
        public int TextAlignment { get; set; }

        public float Top { get; set; }
        public float Rotate { get; set; }
        /// <summary>
        /// TouchManipulationBitmap parses its own ClipPath as SVG path data and treats null or "-"
        /// as no clip.
        /// </summary>
        public string ClipPath { get; set; }
        public bool HasHighlit { get; set; }
        public int CrossButtonX { get; set; }
        public int CrossButtonY { get; set; }
    }
}
