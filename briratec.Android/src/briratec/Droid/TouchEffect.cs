/*
 * Passes a native view's touches to the shared TouchTracking.TouchEffect. OnAttached uses the
 * control, or else its container, and subscribes only when the element also carries the shared
 * effect; OnDetached unsubscribes. OnTouch maps each MotionEvent action to one or more FirePointer
 * calls. Each call builds the pointer's screen position in pixels, and FireEvent makes that
 * position local to the attached view before it raises the shared effect's event. One two-int
 * buffer serves both GetLocationOnScreen calls, so each reads it right after its own call.
 */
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
            // With no TouchTracking.TouchEffect in the element's Effects there is nothing to
            // report to, so no handler is attached.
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
            // Down and up name their pointer by ActionIndex; a move or cancel concerns every
            // pointer in contact.
            switch (motionEvent.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    FirePointer(senderView, motionEvent, motionEvent.ActionIndex, TouchTracking.TouchActionType.Pressed, true);
                    break;
                case MotionEventActions.Move:
                    for (int i = 0; i < motionEvent.PointerCount; i++)
                        FirePointer(senderView, motionEvent, i, TouchTracking.TouchActionType.Moved, true);
                    break;
                case MotionEventActions.Up:
                case MotionEventActions.PointerUp:
                    // Released and Cancelled report isInContact false, while Pressed and Moved
                    // report true.
                    FirePointer(senderView, motionEvent, motionEvent.ActionIndex, TouchTracking.TouchActionType.Released, false);
                    break;
                case MotionEventActions.Cancel:
                    for (int i = 0; i < motionEvent.PointerCount; i++)
                        FirePointer(senderView, motionEvent, i, TouchTracking.TouchActionType.Cancelled, false);
                    break;
            }
            // Every touch is consumed, including actions no case matches, such as hover or outside
            // events.
            args.Handled = true;
        }

        void FirePointer(Android.Views.View senderView, MotionEvent motionEvent, int pointerIndex, TouchTracking.TouchActionType actionType, bool isInContact)
        {
            senderView.GetLocationOnScreen(twoIntArray);
            // GetX and GetY are relative to the sender, so adding its screen offset gives screen
            // pixels: a sender at (100, 300) and a touch at (20, 40) give (120, 340).
            Point screenPointerCoords = new Point(twoIntArray[0] + motionEvent.GetX(pointerIndex), twoIntArray[1] + motionEvent.GetY(pointerIndex));
            // The pointer id, unlike its index, stays with one finger through the gesture, so
            // listeners can track fingers by it.
            FireEvent(motionEvent.GetPointerId(pointerIndex), actionType, screenPointerCoords, isInContact);
        }

        void FireEvent(int id, TouchTracking.TouchActionType actionType, Point pointerLocation, bool isInContact)
        {
            // Screen pixels become Forms units relative to the element's top-left corner.
            view.GetLocationOnScreen(twoIntArray);
            double scale = Device.Info.ScalingFactor;
            // A view at (100, 300) with a scale of 2 turns the pixel point (120, 340) into (10,
            // 20).
            Point point = new Point((pointerLocation.X - twoIntArray[0]) / scale, (pointerLocation.Y - twoIntArray[1]) / scale);
            libTouchEffect.OnTouchAction(formsElement, new TouchTracking.TouchActionEventArgs(id, actionType, point, isInContact));
        }
    }
}
