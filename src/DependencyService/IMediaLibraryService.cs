/*
 * Platform contract to pick a photo as a stream, save photo bytes to a folder and filename, and
 * resize image bytes.
 */
using System.IO;
using System.Threading.Tasks;

namespace InstaTemplate.DependencyService
{
    public interface IMediaLibraryService
    {
        Task<Stream> PickPhotoAsync();

        Task<bool> SavePhotoAsync(byte[] data, string folder, string filename);

        byte[] ResizeImage(byte[] imageData, float width, float height);

    }
}
