/*
 * Event payload wrapping one MediaAsset, set once in the constructor.
 */
namespace InstaTemplate.Models
{
    public class MediaEventArgs
    {
        public MediaAsset Media { get; }

        public MediaEventArgs(MediaAsset media)
        {
            Media = media;
        }
    }
}
