/*
 * Backs the theme-editing screen: template kits, a selected image, an editor scale, per-element
 * canvases and the gallery pictures for the media strip. The constructor that takes an
 * IMediaService chains to the parameterless one, then starts filling MediaAssets without waiting
 * for it.
 */
using System.Collections.Generic;
using InstaTemplate.DependencyService;
using InstaTemplate.Models;
using InstaTemplate.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Plugin.InAppBilling;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using System.Collections.ObjectModel;
using InstaTemplate.Helpers;
using SkiaSharp.Views.Forms;
namespace InstaTemplate.ViewModels
{
    public class EditThemeViewModel : BaseViewModel
    {
	    /// <summary>
	    /// Not initialised here, so it stays null until assigned. Replacing it raises no
	    /// notification.
	    /// </summary>
	    public ObservableCollection<TemplateKit> TemplateKits { get; set; } 
        private ImageSource selectedTemplateKit;
        /// <summary>
        /// Raises a change notification on every assignment, even when the value is the same.
        /// </summary>
        public ImageSource SelectedTemplateKit
        {
            get => selectedTemplateKit;
            set
            {
                selectedTemplateKit = value;
                OnPropertyChanged(nameof(SelectedTemplateKit));
            }
        }
        public Command OnImageNameTapped { get; set; }
        public EditThemeViewModel()
        {
            // Runs first on either construction path because the other constructor chains to this
            // one.
            Title = "Browse";
        }

        /// <summary>
        /// Fills MediaAssets from the phone's gallery.
        /// </summary>
        public EditThemeViewModel(IMediaService mediaService) : this()
        {
            // Not awaited, so the constructor returns before any assets are added.
            LoadMediaAssets(mediaService);
        }

        private double editTemplateScale;
        public double EditTemplateScale
        {
            get => editTemplateScale;
            set => SetProperty(ref editTemplateScale, value);
        }

        /// <summary>
        /// Each template element with the canvas that draws it, in drawing order.
        /// </summary>
        public Dictionary<TouchManipulationBitmap, SKCanvasView> CanvasList { get; set; }

        /// <summary>
        /// The gallery pictures shown in the editor's media strip.
        /// </summary>
        public ObservableCollection<MediaAsset> MediaAssets { get; } = new ObservableCollection<MediaAsset>();

        async void LoadMediaAssets(IMediaService mediaService)
        {
            // Each asset is added separately, so bound views receive one Add notification per
            // picture.
            foreach (var asset in await mediaService.RetrieveMediaAssetsAsync())
                MediaAssets.Add(asset);
        }
    }
}
