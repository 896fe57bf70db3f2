/*
 * Lists the stages of a touch action, from entering through cancellation.
 */
namespace InstaTemplate
{
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
