/*
 * Pairs a media file path with its preview file and media type.
 */
namespace InstaTemplate.Models
{
    public class MediaModel
    {
        public string PreviewFile { get; set; }

        public string FilePath { get; set; }
        public MediaFileType MediaType { get; set; }
    }
}
