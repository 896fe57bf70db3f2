/*
 * Holds a fill colour, a border colour and a selected flag.
 */
using Xamarin.Forms;
namespace InstaTemplate.Models
{
    public class ChangeColorModel
    {
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public bool IsSelected { get; set; }
    }
}
