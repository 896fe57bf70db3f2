using InstaTemplate.Models;
using InstaTemplate.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using InstaTemplate.Services;
using Plugin.InAppBilling;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using System.Collections.ObjectModel;
using InstaTemplate.Helpers;
namespace InstaTemplate.ViewModels
{
    public class EditThemeViewModel : BaseViewModel
    {
	    public ObservableCollection<TemplateKit> TemplateKits { get; set; } 
        private ImageSource selectedTemplateKit;
        public ImageSource SelectedTemplateKit
        {
            get => selectedTemplateKit;
            // Notifies on every assignment, even when the same value is set again.
            set
            {
                selectedTemplateKit = value;
                OnPropertyChanged(nameof(SelectedTemplateKit));
            }
        }
        public Command OnImageNameTapped { get; set; }
        /// <summary>
        /// Only sets the title; TemplateKits and OnImageNameTapped stay null until assigned.
        /// </summary>
        public EditThemeViewModel()
        {
            Title = "Browse";
        }
    }
}
