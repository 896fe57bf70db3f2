/*
 * Platform contract that returns the status bar height as a float.
 */
namespace InstaTemplate.DependencyService
{
    public interface IStatusBar
    {
        float GetHeight();
    }
}
