using System;
using Xamarin.Forms;

namespace briratec.Renderer
{
    /// <summary>
    /// A WebView that shows a local page (Uri, under the app's Content assets) whose script calls
    /// back into C#: the platform renderer passes each call to InvokeAction, which runs the action
    /// registered with RegisterAction.
    /// </summary>
    public class HybridWebView : WebView
    {
        Action<string> action;

        public static readonly BindableProperty UriProperty = BindableProperty.Create(
            propertyName: "Uri",
            returnType: typeof(string),
            declaringType: typeof(HybridWebView),
            defaultValue: default(string));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public void RegisterAction(Action<string> callback)
        {
            action = callback;
        }

        public void Cleanup()
        {
            action = null;
        }

        public void InvokeAction(string data)
        {
            if (action == null || data == null)
            {
                return;
            }
            action.Invoke(data);
        }
    }
}
