/*
 * Android renderer for HybridWebView that loads a page from the app's assets and opens a one-way
 * channel from page JavaScript to C#. After every page load the client injects invokeCSharpAction,
 * which calls the Java object registered as "jsBridge". JSBridge then forwards the string to the
 * Forms element's InvokeAction. The bridge holds the renderer only weakly, and the old element is
 * cleaned up when the element is swapped or the renderer is disposed.
 */
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using System;
using briratec.Renderer;
using briratec.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Java.Interop;

[assembly: ExportRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer))]

namespace briratec.Droid.Renderers
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Defines a global page function; the name "jsBridge" must match the name passed to
        /// AddJavascriptInterface and RemoveJavascriptInterface.
        /// </summary>
        const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

        public HybridWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Detaches the old element first so it no longer receives calls from the page.
            if (e.OldElement != null)
            {
                Control.RemoveJavascriptInterface("jsBridge");
                ((HybridWebView)e.OldElement).Cleanup();
            }

            if (e.NewElement != null)
            {
                // File access stays on so the asset page can load, while file pages are kept from
                // reading other files or other origins.
                Control.Settings.AllowFileAccess = true;
                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.SetWebViewClient(new JavascriptWebViewClient(this, $"javascript: {JavascriptFunction}"));
                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");
                Control.LoadUrl($"file:///android_asset/Content/{((HybridWebView)Element).Uri}");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((HybridWebView)Element)?.Cleanup();
            }
            base.Dispose(disposing);
        }
    }

    public class JavascriptWebViewClient : FormsWebViewClient
    {
        string _javascript;

        public JavascriptWebViewClient(HybridWebViewRenderer renderer, string javascript) : base(renderer)
        {
            _javascript = javascript;
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // Runs after every finished page, so the function is defined again after each
            // navigation inside the view.
            view.EvaluateJavascript(_javascript, null);
        }
    }
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// A weak reference stops the JavaScript-held Java object from keeping the renderer alive.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        /// <summary>
        /// The JavascriptInterface attribute makes the method callable from page script, and Export
        /// gives it the Java name invokeAction; WebView calls such methods on its own background
        /// thread, not the UI thread.
        /// </summary>
        [Android.Webkit.JavascriptInterface]
        [Java.Interop.Export("invokeAction")]
        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;

            // If the renderer has already been collected, the call is dropped without notice.
            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                ((HybridWebView)hybridRenderer.Element).InvokeAction(data);
            }
        }
    }
}
