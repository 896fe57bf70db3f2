/*
 * Platform contract that checks network availability and fetches a URL's content as a byte array.
 */
namespace InstaTemplate.DependencyService
{
    public interface IHttpService
    {
        bool IsNetworkAvailable();

        byte[] GetByteArrayAsync(string url);
    }
}
