/*
 * Classifies a media file as either an image or a video.
 */
namespace InstaTemplate.Models
{
    public enum MediaFileType
    {
        Image,
        Video
    }
}
