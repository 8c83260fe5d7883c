// Stand-in for Mono.Android's Android.Graphics (Color, Drawable), Android.Views, Android.Webkit, Android.Widget, Android.Database, Android.Media, Android.Text and Android.Views.InputMethods: views with no screen behind them.
using System;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>
    /// A packed ARGB colour. Argb does not range-check, as on Android: alpha 0x100 wraps to 0.
    /// </summary>
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Transparent => new Color(0);

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color(unchecked((int)(((uint)alpha << 24) | ((uint)red << 16) | ((uint)green << 8) | (uint)blue)));
        }

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Android's parseColor also accepts colour names such as "red"; here any string that
            // does not start with '#' throws ArgumentException.
            if (colorString != null && colorString.Length > 1 && colorString[0] == '#'
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
            {
                if (colorString.Length == 7)
                {
                    return new Color(unchecked((int)(value | 0xFF000000)));
                }
                if (colorString.Length == 9)
                {
                    return new Color(unchecked((int)value));
                }
            }
            throw new ArgumentException("Unknown color: " + colorString);
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Views
{
    public enum StatusBarVisibility
    {
    }

    [Flags]
    public enum SystemUiFlags
    {
        LayoutStable = 0x100,
        LayoutFullscreen = 0x400,
        LightStatusBar = 0x2000,
    }

    [Flags]
    public enum SoftInput
    {
        AdjustPan = 0x20,
    }

    public enum Keycode
    {
    }

    public class KeyEvent : Java.Lang.Object
    {
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerDown = 5,
        PointerUp = 6
    }

    /// <summary>
    /// A touch of the pointers in contact, each at a point relative to the view, in pixels;
    /// ActionIndex names the pointer that went down or up.
    /// </summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly int[] pointerIds;
        readonly float[] xs;
        readonly float[] ys;

        internal MotionEvent(MotionEventActions action, int actionIndex, int[] pointerIds, float[] xs, float[] ys)
        {
            ActionMasked = action;
            ActionIndex = actionIndex;
            this.pointerIds = pointerIds;
            this.xs = xs;
            this.ys = ys;
        }

        public MotionEventActions ActionMasked { get; }

        public int ActionIndex { get; }

        public int PointerCount
        {
            get { return pointerIds.Length; }
        }

        public int GetPointerId(int pointerIndex)
        {
            return pointerIds[pointerIndex];
        }

        public float GetX(int pointerIndex)
        {
            return xs[pointerIndex];
        }

        public float GetY(int pointerIndex)
        {
            return ys[pointerIndex];
        }
    }

    public class View : Java.Lang.Object
    {
        public event EventHandler<TouchEventArgs> Touch;

        internal bool HasTouchListener
        {
            get { return Touch != null; }
        }

        public virtual StatusBarVisibility SystemUiVisibility { get; set; }

        /// <summary>
        /// The body is empty, so no background is drawn here, whereas Android repaints the view in
        /// the given colour.
        /// </summary>
        public virtual void SetBackgroundColor(Color color)
        {
        }

        /// <summary>The view's top-left corner on the screen, in pixels.</summary>
        public virtual void GetLocationOnScreen(int[] location)
        {
            // This always reports 0,0, whereas Android writes the view's real position on the
            // screen.
            location[0] = 0;
            location[1] = 0;
        }

        /// <summary>Raises Touch; true when a listener handled the event.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            EventHandler<TouchEventArgs> touch = Touch;
            if (touch == null)
            {
                return false;
            }
            touch(this, args);
            return args.Handled;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public MotionEvent Event { get; }

            public bool Handled { get; set; }
        }
    }

    public class ViewGroup : View
    {
    }

    /// <summary>
    /// The activity's window: a decor view and settings that have no effect here.
    /// </summary>
    public class Window : Java.Lang.Object
    {
        public virtual View DecorView { get; } = new View();

        /// <summary>
        /// Both window settings are ignored here; on Android they recolour the status bar and
        /// change how the window makes room for the keyboard.
        /// </summary>
        public virtual void SetStatusBarColor(Color color)
        {
        }

        public virtual void SetSoftInputMode(SoftInput mode)
        {
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Done = 6,
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public interface IValueCallback : IJavaObject
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool AllowFileAccess { get; set; }

        public bool JavaScriptEnabled { get; set; }

        public bool AllowFileAccessFromFileURLs { get; set; }

        public bool AllowUniversalAccessFromFileURLs { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    /// <summary>
    /// A web view that loads nothing.
    /// </summary>
    public class WebView : Android.Views.View
    {
        public virtual WebSettings Settings { get; } = new WebSettings();

        public virtual void SetWebViewClient(WebViewClient client)
        {
        }

        public virtual void AddJavascriptInterface(Java.Lang.Object obj, string name)
        {
        }

        public virtual void RemoveJavascriptInterface(string name)
        {
        }

        /// <summary>
        /// Nothing loads here, so no page ever finishes and no WebViewClient callback is ever
        /// called, unlike on Android.
        /// </summary>
        public virtual void LoadUrl(string url)
        {
        }

        /// <summary>
        /// The script does not run and resultCallback is never called, whereas Android passes it
        /// the script's result.
        /// </summary>
        public virtual void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
        }
    }
}

namespace Android.Widget
{
    public class ImageView : Android.Views.View
    {
        [Register("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
        public sealed class ScaleType : Java.Lang.Object
        {
            internal ScaleType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }

    public class EditText : Android.Views.View
    {
    }

    public enum ToastLength
    {
        Short = 0,
    }

    /// <summary>
    /// Show prints the toast's text to standard output.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The context and duration are ignored; on Android they decide where and for how long the
        /// toast shows.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public virtual void Show()
        {
            Console.WriteLine("[android] toast " + text);
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
    }
}

namespace Android.Database.Sqlite
{
    public class SQLiteDatabase : Java.Lang.Object
    {
        protected SQLiteDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public interface ICursorFactory : IJavaObject, Java.Interop.IJavaPeerable
        {
        }
    }

    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnCreate(SQLiteDatabase db);

        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}

namespace Android.Media
{
    public class AudioManager : Java.Lang.Object
    {
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
    }
}
