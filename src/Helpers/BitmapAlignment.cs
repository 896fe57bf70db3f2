/*
 * Three alignment choices for a bitmap: start, center or end.
 */
namespace InstaTemplate.Helpers
{
    public enum BitmapAlignment
    {
        Start,
        Center,
        End
    }
}
