/*
 * Platform contract that returns an image of a given view as bytes.
 */
using Xamarin.Forms;

namespace InstaTemplate.DependencyService
{
    public interface IViewImageProvider
    {
        byte[] GetViewImage(View view);
    }
}
