// Stand-in for Acr.UserDialogs: the loading overlay. It keeps whether loading shows and its title;
// drawing the overlay is the device's part.
namespace Acr.UserDialogs
{
    public enum MaskType
    {
        None,
        Clear,
        Black,
        Gradient
    }

    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        public bool IsLoading { get; private set; }

        public string LoadingTitle { get; private set; }

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            LoadingTitle = title;
            IsLoading = true;
        }

        public void HideLoading()
        {
            IsLoading = false;
        }
    }
}
