/*
 * Holds one template kit for display: its identifier, templates, description, name, paid flag and
 * preview image data. Only NameBackgroungColor raises change notifications; the other properties
 * are plain auto-properties.
 */
using System.Collections.Generic;
using InstaTemplate.ViewModels;
using Xamarin.Forms;
namespace InstaTemplate.Models
{
    public class TemplateKit : BindableBase
    {
        public string Id { get; set; }
        public List<Template> Templates { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool IsPaid { get; set; }
        public Image PreviewImage { get; set; }
        public string PreviewImageSource { get; set; }
        public int TemplatesPreviewHeight { get; set; }
        private Color nameBackgroungColor;
		/// <summary>
		/// Routed through SetProperty so bound views can see color changes made after the kit is
		/// displayed.
		/// </summary>
		public Color NameBackgroungColor { get => nameBackgroungColor; set => SetProperty(ref nameBackgroungColor, value); }
    }
}
