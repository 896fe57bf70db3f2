/*
 * Classifies a media asset as either an image or a video.
 */
namespace InstaTemplate.Enums
{
    public enum MediaAssetType
    {
        Image,
        Video
    }
}
