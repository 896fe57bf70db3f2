using Xamarin.Forms;

namespace InstaTemplate.Views
{
    /// <summary>
    /// A page of this assembly; its type finds the assembly whose embedded pictures are loaded.
    /// </summary>
    public class FillRectanglePage : ContentPage
    {
    }
}
