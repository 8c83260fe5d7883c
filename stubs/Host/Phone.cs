// The device: starts the app the way Android does (the launcher activity's OnCreate, OnStart, OnResume on the UI thread) and lets a person use it from a terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Com.Baidu.Speech;
using Plugin.Geolocator;
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MotionEventActions = Android.Views.MotionEventActions;
using ZXing.Net.Mobile.Forms;

namespace Host
{
    public class Phone
    {
        /// <summary>
        /// The screen has a fixed size in Forms units, whereas a device takes its size from its
        /// display; Touch multiplies points by Device.Info.ScalingFactor to get pixels.
        /// </summary>
        public const double ScreenWidth = 360;
        public const double ScreenHeight = 720;

        static readonly object s_lock = new object();
        static Phone s_started;

        /// <summary>What the last printed screen numbered, in order.</summary>
        readonly List<Element> mItems = new List<Element>();

        public Activity Activity { get; private set; }

        /// <summary>Starts the app once per process (Forms state is process-wide) and returns the phone.</summary>
        public static Phone Start()
        {
            lock (s_lock)
            {
                if (s_started == null)
                {
                    var phone = new Phone();
                    phone.Launch();
                    s_started = phone;
                }
                return s_started;
            }
        }

        void Launch()
        {
            // The app's own folder exists on a phone; here it is the user's LocalApplicationData.
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            Type launcher = FindLauncher();
            UiDispatcher.Invoke(() =>
            {
                Activity = (Activity)Activator.CreateInstance(launcher);
                // Only OnCreate, OnStart and OnResume run, with a null saved state as on a first
                // launch; Android also calls OnPostCreate and OnPostResume.
                CallLifecycle("OnCreate", new object[] { null });
                CallLifecycle("OnStart", new object[0]);
                CallLifecycle("OnResume", new object[0]);
            });
            UiDispatcher.WaitIdle();
        }

        /// <summary>The activity marked MainLauncher = true, as Android reads it from the manifest.</summary>
        static Type FindLauncher()
        {
            string folder = AppContext.BaseDirectory;
            // Android finds the launcher through the manifest. Here every dll beside the program
            // is loaded, and the first type with the attribute, in load order, is started, so if
            // two activities are marked, only one is ever started.
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    AssemblyName name = AssemblyName.GetAssemblyName(file);
                    Assembly.Load(name);
                }
                catch (Exception)
                {
                }
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    var attribute = type.GetCustomAttribute<ActivityAttribute>();
                    if (attribute != null && attribute.MainLauncher && typeof(Activity).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }
            }
            throw new InvalidOperationException("No activity is marked MainLauncher = true.");
        }

        void CallLifecycle(string name, object[] args)
        {
            MethodInfo method = typeof(Activity).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                method.Invoke(Activity, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>The shown page: the top popup, else the current page of the navigation stack.</summary>
        public static Page ShownPage()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            return popups.Count > 0 ? popups[popups.Count - 1] : PageTracker.CurrentPage();
        }

        /// <summary>Lays out the shown page to the screen and lists its visible elements, numbered.</summary>
        public string Screen()
        {
            UiDispatcher.WaitIdle();
            return UiDispatcher.Invoke(() =>
            {
                mItems.Clear();
                Page page = ShownPage();
                var sb = new StringBuilder();
                if (page == null)
                {
                    return "--- (no page) ---";
                }
                LayoutPage(page);
                sb.Append("--- ").Append(page.GetType().Name);
                if (!string.IsNullOrEmpty(page.Title))
                {
                    sb.Append(" \"").Append(page.Title).Append('"');
                }
                sb.AppendLine(" ---");
                List(page, sb);
                return sb.ToString().TrimEnd();
            });
        }

        static void LayoutPage(Page page)
        {
            PageTracker.Attach(page);
            page.Layout(new Rectangle(0, 0, ScreenWidth, ScreenHeight));
            ForceLayout(page);
        }

        static void ForceLayout(Element element)
        {
            if (element is Page page)
            {
                page.ForceLayout();
            }
            else if (element is Layout layout)
            {
                layout.ForceLayout();
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                ForceLayout(child);
            }
        }

        void List(Element element, StringBuilder sb)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            string line = Describe(element);
            if (line != null)
            {
                mItems.Add(element);
                sb.Append(mItems.Count.ToString().PadLeft(3)).Append(". ").AppendLine(line);
            }
            if (element is ListView listView)
            {
                int row = 0;
                foreach (Cell cell in ((ITemplatedItemsView<Cell>)listView).TemplatedItems)
                {
                    mItems.Add(cell);
                    sb.Append(mItems.Count.ToString().PadLeft(3)).Append(". [row ").Append(row++).Append("] ").AppendLine(CellText(cell));
                }
                return;
            }
            if (element is View view && view.Effects.Count > 0)
            {
                sb.Append("     (touch area ").Append(Bounds(view)).AppendLine(")");
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                List(child, sb);
            }
        }

        static string Describe(Element element)
        {
            string tap = HasTap(element) ? " [tap]" : "";
            switch (element)
            {
                case Label label:
                    return "label " + OneLine(label.Text ?? label.FormattedText?.ToString()) + tap;
                case Button button:
                    return "[button] " + button.Text;
                case ImageButton imageButton:
                    return "[image] " + SourceName(imageButton.Source);
                case Image image:
                    return tap == "" ? null : "[image] " + SourceName(image.Source) + tap;
                case Entry entry:
                    return "[entry] " + (entry.Placeholder ?? "") + ": " + (entry.Text ?? "");
                case CheckBox checkBox:
                    return "[checkbox] " + (checkBox.IsChecked ? "on" : "off");
                default:
                    return tap == "" ? null : "[tap] " + element.GetType().Name;
            }
        }

        static string OneLine(string text)
        {
            return string.Join(" ", (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        static bool HasTap(Element element)
        {
            return element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
        }

        /// <summary>The embedded resource an image was loaded from, else its file or type.</summary>
        static string SourceName(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case StreamImageSource stream:
                    return ClosureString(stream.Stream, 3) ?? "stream";
                default:
                    return source?.GetType().Name ?? "";
            }
        }

        /// <summary>ImageSource.FromResource keeps the resource name in the closure of its stream function.</summary>
        static string ClosureString(Delegate function, int depth)
        {
            object target = function?.Target;
            if (target == null || depth == 0)
            {
                return null;
            }
            foreach (var field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = field.GetValue(target);
                string found = value as string ?? ClosureString(value as Delegate, depth - 1);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        static string CellText(Cell cell)
        {
            if (cell is TextCell textCell)
            {
                return textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " | " + textCell.Detail);
            }
            if (cell is ViewCell viewCell && viewCell.View != null)
            {
                return string.Join(" | ", Texts(viewCell.View));
            }
            return cell.GetType().Name;
        }

        static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            if (element is Label label && !string.IsNullOrEmpty(label.Text))
            {
                yield return label.Text;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                foreach (var text in Texts(child))
                {
                    yield return text;
                }
            }
        }

        static Rectangle ScreenBounds(VisualElement view)
        {
            double x = 0;
            double y = 0;
            for (Element e = view; e != null; e = e.Parent)
            {
                if (e is VisualElement v)
                {
                    // Only position and translation are added up through the parents, so Scale and
                    // Rotation are ignored, whereas Android hit-tests through each view's full
                    // transform.
                    x += v.X + v.TranslationX;
                    y += v.Y + v.TranslationY;
                }
            }
            return new Rectangle(x, y, view.Width, view.Height);
        }

        static string Bounds(VisualElement view)
        {
            Rectangle r = ScreenBounds(view);
            return $"{r.X:0},{r.Y:0} {r.Width:0}x{r.Height:0}";
        }

        /// <summary>Runs one command line and returns what to print: the new screen, or a message.</summary>
        public string Run(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return Screen();
            }
            try
            {
                string message = Do(parts, line.Trim());
                return message == null ? Screen() : message + Environment.NewLine + Screen();
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is IndexOutOfRangeException)
            {
                return "? " + ex.Message;
            }
        }

        string Do(string[] parts, string line)
        {
            switch (parts[0])
            {
                case "tap":
                    return Tap(Item(parts));
                case "type":
                    {
                        Element item = Item(parts);
                        string text = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(2) ?? "";
                        if (!(item is Entry entry))
                        {
                            return "? element " + parts[1] + " is not an entry";
                        }
                        // The whole text arrives as one change followed by Completed, as if Done
                        // were pressed; on a device the text changes with each key, and Completed
                        // waits for the keyboard's action.
                        UiDispatcher.Invoke(() =>
                        {
                            entry.Text = text;
                            ((IEntryController)entry).SendCompleted();
                        });
                        return null;
                    }
                case "back":
                    // OnBackPressed is called directly and no key event is dispatched, so a view
                    // that watches the back key through key events does not see it.
                    UiDispatcher.Invoke(() => Activity.OnBackPressed());
                    return null;
                case "touch":
                    return Touch(new[] { new Point(Number(parts, 1), Number(parts, 2)) });
                case "drag":
                    return Touch(Steps(parts, 1, 3));
                case "pinch":
                    return Touch(Steps(parts, 1, 5), Steps(parts, 3, 7));
                case "gps":
                    CrossGeolocator.Feed(Number(parts, 1), Number(parts, 2), parts.Length > 3 ? Number(parts, 3) : 5);
                    return null;
                case "wake":
                    return EventManagerFactory.DeliverWakeUp() == 0 ? "(nobody listens for the wake word)" : null;
                case "scan":
                    return Scan(line.Split(new[] { ' ' }, 2)[1].Trim());
                case "png":
                    return Png(line.Split(new[] { ' ' }, 2)[1].Trim());
                default:
                    return "? commands: tap N, type N TEXT, back, touch X Y, drag X1 Y1 X2 Y2, pinch X1 Y1 X2 Y2 X3 Y3 X4 Y4, gps LAT LON [ACC], wake, scan TEXT, png FILE, quit";
            }
        }

        static double Number(string[] parts, int index)
        {
            if (parts.Length <= index)
            {
                throw new ArgumentException("missing number");
            }
            return double.Parse(parts[index], System.Globalization.CultureInfo.InvariantCulture);
        }

        Element Item(string[] parts)
        {
            int n = (int)Number(parts, 1);
            if (n < 1 || n > mItems.Count)
            {
                throw new ArgumentException("no element " + n + " on the screen");
            }
            return mItems[n - 1];
        }

        string Tap(Element item)
        {
            return UiDispatcher.Invoke(() =>
            {
                if (item is Cell cell)
                {
                    var listView = (ListView)cell.Parent;
                    var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                    listView.NotifyRowTapped(cells.IndexOf(cell), cell);
                    return null;
                }
                if (item is IButtonController button && (item is Button || item is ImageButton))
                {
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return null;
                }
                if (item is CheckBox checkBox)
                {
                    // This toggles even a disabled checkbox, which a finger on a device could not
                    // change.
                    checkBox.IsChecked = !checkBox.IsChecked;
                    return null;
                }
                if (item is View view)
                {
                    // Each tap recognizer fires once, including one that needs two taps on a
                    // device.
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    {
                        tap.SendTapped(view);
                    }
                    return null;
                }
                return "? nothing to tap there";
            });
        }

        /// <summary>Ten even steps from the point at parts[from] to the one at parts[to].</summary>
        static Point[] Steps(string[] parts, int from, int to)
        {
            var a = new Point(Number(parts, from), Number(parts, from + 1));
            var b = new Point(Number(parts, to), Number(parts, to + 1));
            return Enumerable.Range(0, 11).Select(i => new Point(a.X + (b.X - a.X) * i / 10, a.Y + (b.Y - a.Y) * i / 10)).ToArray();
        }

        /// <summary>
        /// Each finger (pointer id i for path i) presses at its path's first point, in turn; all
        /// move together through the paths' other points; then they release at the last, the last
        /// finger first; on the effect's view under the first finger.
        /// </summary>
        string Touch(params Point[][] fingers)
        {
            return UiDispatcher.Invoke(() =>
            {
                Page page = ShownPage();
                LayoutPage(page);
                Point first = fingers[0][0];
                FormsViewGroup target = TouchTarget(page, first);
                if (target == null)
                {
                    return "? no touch area under " + first.X + "," + first.Y;
                }
                double scale = Device.Info.ScalingFactor;
                Point[] At(int step, int count) => fingers.Take(count).Select(f => new Point(f[step].X * scale, f[step].Y * scale)).ToArray();
                int last = fingers[0].Length - 1;
                for (int f = 0; f < fingers.Length; f++)
                {
                    // Events go straight to the target's view rather than down from the decor
                    // view, so no parent can intercept them as an Android ViewGroup can.
                    target.DispatchTouchEvent(f == 0 ? MotionEventActions.Down : MotionEventActions.PointerDown, f, At(0, f + 1));
                }
                for (int i = 1; i <= last; i++)
                {
                    target.DispatchTouchEvent(MotionEventActions.Move, 0, At(i, fingers.Length));
                }
                for (int f = fingers.Length - 1; f >= 0; f--)
                {
                    target.DispatchTouchEvent(f == 0 ? MotionEventActions.Up : MotionEventActions.PointerUp, f, At(last, f + 1));
                }
                return null;
            });
        }

        /// <summary>The deepest visible element under the point whose view has a touch listener.</summary>
        static FormsViewGroup TouchTarget(Element element, Point point)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return null;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.Reverse())
            {
                FormsViewGroup found = TouchTarget(child, point);
                if (found != null)
                {
                    return found;
                }
            }
            if (element is VisualElement v && v.EffectControlProvider is FormsViewGroup view && view.HasTouchListener && ScreenBounds(v).Contains(point))
            {
                return view;
            }
            return null;
        }

        string Scan(string text)
        {
            return UiDispatcher.Invoke(() =>
            {
                ZXingScannerView scanner = Descendants(ShownPage()).OfType<ZXingScannerView>().FirstOrDefault();
                if (scanner == null || !scanner.RaiseScanResult(text))
                {
                    return "(no scanner is scanning)";
                }
                return null;
            });
        }

        string Png(string file)
        {
            SKCanvasView canvas = UiDispatcher.Invoke(() => Descendants(ShownPage()).OfType<SKCanvasView>().FirstOrDefault()
                ?? Descendants(Xamarin.Forms.Application.Current.MainPage).OfType<SKCanvasView>().FirstOrDefault());
            byte[] png = canvas?.LastImagePng();
            if (png == null)
            {
                return "(no canvas drawing yet)";
            }
            File.WriteAllBytes(file, png);
            return "saved " + file + " (" + png.Length + " bytes)";
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            if (element == null)
            {
                yield break;
            }
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                foreach (var d in Descendants(child))
                {
                    yield return d;
                }
            }
        }
    }
}
