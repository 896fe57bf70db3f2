/*
 * Delegate signature for handlers that receive a sender and touch action arguments.
 */
namespace InstaTemplate
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);
}
