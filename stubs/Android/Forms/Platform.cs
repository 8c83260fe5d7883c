// Stand-in for Xamarin.Forms.Platform.Android (FormsAppCompatActivity, renderers, PlatformEffect): the headless Forms platform.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        protected void LoadApplication(Application application)
        {
            // No native view is created or set as content here. The app becomes current, and
            // PageTracker sends its start and appearing events in place of the Android platform.
            Application.Current = application;
            PageTracker.Start(application);
        }
    }

    /// <summary>
    /// What a platform does for the Forms core: sends OnStart, and OnAppearing/OnDisappearing as
    /// pages are shown, pushed and popped; attaches the effects of the shown page.
    /// </summary>
    public static class PageTracker
    {
        static readonly HashSet<NavigationPage> s_watched = new HashSet<NavigationPage>();
        static readonly ConditionalWeakTable<Page, object> s_attached = new ConditionalWeakTable<Page, object>();
        static Application s_app;

        public static void Start(Application app)
        {
            s_app = app;
            app.ModalPushed += (s, e) =>
            {
                var stack = app.MainPage.Navigation.ModalStack;
                Hide(stack.Count > 1 ? stack[stack.Count - 2] : app.MainPage);
                Show(e.Modal);
            };
            app.ModalPopped += (s, e) =>
            {
                Hide(e.Modal);
                Show(TopPage());
            };
            app.PropertyChanging += (s, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    Hide(app.MainPage);
                }
            };
            app.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    Show(app.MainPage);
                }
            };
            UiDispatcher.Post(() =>
            {
                app.SendStart();
                Show(app.MainPage);
            });
        }

        /// <summary>The page on top: the last modal page, else the main page.</summary>
        public static Page TopPage()
        {
            if (s_app?.MainPage == null)
            {
                return null;
            }
            var modals = s_app.MainPage.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : s_app.MainPage;
        }

        /// <summary>The page the user sees under any popup: the current page of the top page.</summary>
        public static Page CurrentPage()
        {
            Page page = TopPage();
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            return page;
        }

        static void Show(Page page)
        {
            if (page == null)
            {
                return;
            }
            Watch(page);
            Attach(page);
            page.SendAppearing();
        }

        static void Hide(Page page)
        {
            page?.SendDisappearing();
        }

        static bool IsShown(Page page)
        {
            return page == TopPage();
        }

        static void Watch(Page page)
        {
            if (!(page is NavigationPage nav) || !s_watched.Add(nav))
            {
                return;
            }
            nav.Pushed += (s, e) =>
            {
                if (!IsShown(nav))
                {
                    return;
                }
                var stack = nav.Navigation.NavigationStack;
                if (stack.Count > 1)
                {
                    Hide(stack[stack.Count - 2]);
                }
                Show(e.Page);
            };
            nav.Popped += (s, e) =>
            {
                if (!IsShown(nav))
                {
                    return;
                }
                Hide(e.Page);
                Show(nav.CurrentPage);
            };
            nav.PoppedToRoot += (s, e) =>
            {
                if (!IsShown(nav))
                {
                    return;
                }
                foreach (var popped in ((PoppedToRootEventArgs)e).PoppedPages)
                {
                    Hide(popped);
                }
                Show(nav.CurrentPage);
            };
        }

        /// <summary>
        /// Gives every element of the page, and every element added to it later, its native side:
        /// it is platform-enabled (so it measures and lays out) and its effects attach.
        /// </summary>
        public static void Attach(Page page)
        {
            if (s_attached.TryGetValue(page, out _))
            {
                return;
            }
            s_attached.Add(page, null);
            page.DescendantAdded += (s, e) => Enable(e.Element);
            Enable(page);
            foreach (var element in page.Descendants().ToList())
            {
                Enable(element);
            }
        }

        static void Enable(Element element)
        {
            if (element is VisualElement visual)
            {
                visual.IsPlatformEnabled = true;
                if (visual.EffectControlProvider == null)
                {
                    visual.EffectControlProvider = new FormsViewGroup(visual);
                }
            }
        }
    }

    /// <summary>The native view of an element on the headless platform: the device's touches arrive here.</summary>
    public class FormsViewGroup : global::Android.Views.ViewGroup, IEffectControlProvider
    {
        public FormsViewGroup(VisualElement element)
        {
            Element = element;
        }

        public VisualElement Element { get; }

        public new bool HasTouchListener
        {
            get { return base.HasTouchListener; }
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            // Only the container, this view, is given to the effect. Forms on Android also hands
            // the effect its native Control, which is never set here.
            if (effect is PlatformEffect platformEffect)
            {
                platformEffect.SetContainer(this);
            }
        }

        /// <summary>
        /// Sums the X, Y and translation of the element and each ancestor, then scales to pixels,
        /// so scroll offsets, scaling and rotation are not counted, unlike Android's drawn
        /// position. For example, X 10 inside a parent at X 20 gives 30 units, which is 90 px at
        /// scale 3.
        /// </summary>
        public override void GetLocationOnScreen(int[] location)
        {
            double x = 0;
            double y = 0;
            for (Element e = Element; e != null; e = e.Parent)
            {
                if (e is VisualElement v)
                {
                    x += v.X + v.TranslationX;
                    y += v.Y + v.TranslationY;
                }
            }
            double scale = Device.Info.ScalingFactor;
            location[0] = (int)Math.Round(x * scale);
            location[1] = (int)Math.Round(y * scale);
        }

        /// <summary>
        /// Delivers one touch of the pointers at screen points in pixels (pointer i has id i) as a
        /// MotionEvent relative to the view; true when a listener handled it.
        /// </summary>
        public bool DispatchTouchEvent(global::Android.Views.MotionEventActions action, int actionIndex, Point[] raw)
        {
            var location = new int[2];
            GetLocationOnScreen(location);
            int[] ids = Enumerable.Range(0, raw.Length).ToArray();
            float[] xs = raw.Select(p => (float)p.X - location[0]).ToArray();
            float[] ys = raw.Select(p => (float)p.Y - location[1]).ToArray();
            return DispatchTouchEvent(new global::Android.Views.MotionEvent(action, actionIndex, ids, xs, ys));
        }
    }

    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>
    {
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public abstract class ViewRenderer<TView, TNativeView> : IDisposable where TView : View where TNativeView : class
    {
        protected ViewRenderer(global::Android.Content.Context context)
        {
        }

        /// <summary>
        /// Nothing here sets Element or Control or calls OnElementChanged, so subclasses see null,
        /// unlike Forms, where SetElement fires OnElementChanged and the renderer creates its
        /// control.
        /// </summary>
        public TView Element { get; }

        public TNativeView Control { get; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer(global::Android.Content.Context context) : base(context)
        {
        }
    }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(global::Android.Content.Context context) : base(context)
        {
        }
    }

    public class FormsWebViewClient : global::Android.Webkit.WebViewClient
    {
        public FormsWebViewClient(WebViewRenderer renderer)
        {
        }
    }
}
