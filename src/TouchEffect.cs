/*
 * Defines the arguments for touch events and a routing effect that the platform resolves by name.
 * Platform code calls OnTouchAction, which raises TouchAction with the touched element as sender.
 */
using System;

using Xamarin.Forms;

namespace InstaTemplate
{
    public class TouchActionEventArgs : EventArgs
    {
        public TouchActionEventArgs(long id, TouchActionType type, Point location, bool isInContact)
        {
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }

        public long Id { private set; get; }

        public TouchActionType Type { private set; get; }

        public Point Location { private set; get; }

        public bool IsInContact { private set; get; }
    }

    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        /// <summary>
        /// The name must match the name a platform effect is exported under, or no platform effect
        /// is attached.
        /// </summary>
        public TouchEffect() : base("XamarinDocs.TouchEffect")
        {
        }

        public bool Capture { set; get; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            // With no subscribers this call does nothing.
            TouchAction?.Invoke(element, args);
        }
    }
}
