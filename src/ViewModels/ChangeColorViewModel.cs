/*
 * Exposes a replaceable collection of ChangeColorModel items for binding.
 */
using System.Collections.ObjectModel;
using InstaTemplate.Helpers;
using InstaTemplate.Models;
using Xamarin.Forms;
namespace InstaTemplate.ViewModels
{
    public class ChangeColorViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts as an empty collection, so Colors is not null before anything assigns it.
        /// </summary>
        ObservableCollection<ChangeColorModel> colors = new ObservableCollection<ChangeColorModel>();
        public ObservableCollection<ChangeColorModel> Colors
        {
            get => colors;
            set
            {
                // Only a different collection reference goes on to the notifying steps.
                // Reassigning the same instance does nothing.
                if (colors != value)
                {
                    colors = value;
                    this.SetProperty(ref colors, value);
                    // Raised explicitly, so bound views are notified of Colors whatever
                    // SetProperty decides.
                    OnPropertyChanged(nameof(Colors));
                    OnPropertyChanged(nameof(colors));
                }
            }
        }
        public ChangeColorViewModel()
        {
        }
    }
}
