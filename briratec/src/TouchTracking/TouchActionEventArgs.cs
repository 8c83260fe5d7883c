using System;
using Xamarin.Forms;

namespace TouchTracking
{
    /// <summary>
    /// The stages one touch goes through, reported to TouchActionEventHandler.
    /// </summary>
    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);

    /// <summary>
    /// One touch event: which finger (Id), what happened to it and where, in the element's units.
    /// </summary>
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
}
