using Xamarin.Forms;

namespace TouchTracking
{
    /// <summary>
    /// Added to an element's Effects; the platform effect "XamarinDocs.TouchEffect" reports each
    /// touch through OnTouchAction, which raises TouchAction.
    /// </summary>
    public class TouchEffect : RoutingEffect
    {
        public event TouchActionEventHandler TouchAction;

        public TouchEffect() : base("XamarinDocs.TouchEffect")
        {
        }

        /// <summary>
        /// True: the element keeps receiving a touch that began on it after it leaves the element.
        /// </summary>
        public bool Capture { set; get; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            TouchAction?.Invoke(element, args);
        }
    }
}
