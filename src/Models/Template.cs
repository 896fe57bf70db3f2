/*
 * Describes a template: its id, name, preview as both Image and source string, premium flag, and
 * its ImageData elements.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace InstaTemplate.Models
{
    public class Template
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public Image PreviewImage { get; set; }

        public string PreviewImageSource { get; set; }

        public bool IsPremium { get; set; }

        public List<ImageData> TemplateElements { get; set; }

    }
}
