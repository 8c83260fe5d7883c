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
}
