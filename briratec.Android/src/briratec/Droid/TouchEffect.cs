using System;
using System.Linq;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName("XamarinDocs")]
[assembly: ExportEffect(typeof(briratec.Droid.TouchEffect), "TouchEffect")]

namespace briratec.Droid
{
    /// <summary>
    /// The platform side of TouchTracking.TouchEffect: turns the view's touches into Pressed,
    /// Moved and Released, with the point in Forms units relative to the element.
    /// </summary>
    public class TouchEffect : PlatformEffect
    {
        Android.Views.View view;
        Element formsElement;
        TouchTracking.TouchEffect libTouchEffect;
        readonly int[] twoIntArray = new int[2];

        protected override void OnAttached()
        {
            view = Control ?? Container;
            libTouchEffect = (TouchTracking.TouchEffect)Element.Effects.FirstOrDefault(e => e is TouchTracking.TouchEffect);
            if (libTouchEffect != null && view != null)
            {
                formsElement = Element;
                view.Touch += OnTouch;
            }
        }

        protected override void OnDetached()
        {
            if (view != null)
            {
                view.Touch -= OnTouch;
            }
        }

        void OnTouch(object sender, Android.Views.View.TouchEventArgs args)
        {
            Android.Views.View senderView = (Android.Views.View)sender;
            MotionEvent motionEvent = args.Event;
            int pointerIndex = motionEvent.ActionIndex;
            int id = motionEvent.GetPointerId(pointerIndex);
            senderView.GetLocationOnScreen(twoIntArray);
            Point screenPointerCoords = new Point(twoIntArray[0] + motionEvent.GetX(pointerIndex), twoIntArray[1] + motionEvent.GetY(pointerIndex));
            switch (motionEvent.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    FireEvent(id, TouchTracking.TouchActionType.Pressed, screenPointerCoords, true);
                    break;
                case MotionEventActions.Move:
                    FireEvent(id, TouchTracking.TouchActionType.Moved, screenPointerCoords, true);
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    FireEvent(id, TouchTracking.TouchActionType.Released, screenPointerCoords, false);
                    break;
                case MotionEventActions.Cancel:
                    FireEvent(id, TouchTracking.TouchActionType.Cancelled, screenPointerCoords, false);
                    break;
            }
            args.Handled = true;
        }

        void FireEvent(int id, TouchTracking.TouchActionType actionType, Point pointerLocation, bool isInContact)
        {
            // Screen pixels become Forms units relative to the element's top-left corner.
            view.GetLocationOnScreen(twoIntArray);
            double scale = Device.Info.ScalingFactor;
            Point point = new Point((pointerLocation.X - twoIntArray[0]) / scale, (pointerLocation.Y - twoIntArray[1]) / scale);
            libTouchEffect.OnTouchAction(formsElement, new TouchTracking.TouchActionEventArgs(id, actionType, point, isInContact));
        }
    }
}
