namespace InstaTemplate.ViewModels
{
    /// <summary>
    /// The page view models' base: a bindable Title.
    /// </summary>
    public class BaseViewModel : BindableBase
    {
        string title = string.Empty;
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }
    }
}
