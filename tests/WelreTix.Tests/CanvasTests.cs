/*
 * Drives the app's canvas page directly: each test takes the shared page from ShowSampleCourse,
 * presses its button rectangles through the private CheckButton method or clicks hole-picker
 * buttons, and then reads private fields through reflection to check the result. Every touch of
 * the UI runs through UiDispatcher.Invoke and is followed by UiDispatcher.WaitIdle, so the asserts
 * see the page after its queued UI work has run. The page is held in s_canvas and shared by the
 * tests, so each test starts from the course reload that ShowSampleCourse does on every call
 * rather than from a new page. The last test builds a page of its own whose folder holds only the
 * files named 1_*, to check that a load from that folder fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Host;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WelreTix.Tests
{
    /// <summary>
    /// A canvas page in the started app with the sample course 10001 loaded as the app loads a
    /// downloaded course (LoadAllHoleN_Main on a worker thread), and shown as "进入球场" shows it.
    /// </summary>
    [Collection("App")]
    public class CanvasTests
    {
        // On the centre line of hole A1 (par 4, 380 yd), 300 yd from the green centre; the green's
        // back and front marks are 12 yd beyond and short of the centre.
        const double Lat300 = 22.5320347, Lon300 = 113.9552464;

        [Fact]
        public void SampleCourseLoadsAndShowsHoleA1()
        {
            PageCanvas canvas = ShowSampleCourse();

            Assert.Equal("10001", Get<string>(canvas, "mCourtId_DataLoaded"));
            Assert.False(canvas.mbLoadingData);
            // The sample course has 9 fairways, and mIndexHole 1 is A1 because index 0 is the
            // whole-course view, as the prev/next test shows.
            Assert.Equal(9, Get<int>(canvas, "mNumFairway"));
            Assert.Equal(1, Get<int>(canvas, "mIndexHole"));
            Assert.Equal(3f, Get<float>(canvas, "m_a"));
            Assert.Equal(1080, Get<int>(canvas, "mWidthCanvas"));
            // A non-null LastImage shows the canvas view has painted at least once after the load
            // and layout.
            Assert.NotNull(Get<SKCanvasView>(canvas, "mCanvasView").LastImage);
            Assert.Equal("A1  Par4", UiDispatcher.Invoke(() => Get<Label>(canvas, "mLabelFairwayName").Text));
        }

        [Fact]
        public void GpsFixOnTheHolePlacesTheBallAndGivesTheDistances()
        {
            PageCanvas canvas = ShowSampleCourse();
            // The fix below is given only once the page reports step 1, which pressing this button
            // sets.
            Press(canvas, "mRectBmpToStartCord");
            Assert.Equal(1, Get<int>(canvas, "mStepAtFairway"));

            canvas.AddGps(Lon300, Lat300, 5);
            // AddGps is handled off the test thread, so this polls up to 100 times at 50 ms, about
            // 5 s, until the distance reaches 300; WaitIdle then lets the labels and voice strings
            // catch up.
            for (int i = 0; i < 100 && Get<double>(canvas, "mDistanceBall2Hole") != 300; i++)
            {
                Thread.Sleep(50);
            }
            UiDispatcher.WaitIdle();

            Assert.Equal(300, Get<double>(canvas, "mDistanceBall2Hole"));
            // Back is 300 + 12 = 312 and front is 300 - 12 = 288, from the green marks 12 yd
            // either side of the centre.
            Assert.Equal(312, Get<double>(canvas, "mDistanceBall2GreenBack"));
            Assert.Equal(288, Get<double>(canvas, "mDistanceBall2GreenFront"));
            Assert.Equal("A1，旗杆300码", canvas.GetVoiceString());
            Assert.Equal("后沿312码，旗杆300码，前沿288码", canvas.GetVoiceStringB());
        }

        [Fact]
        public void PrevAndNextButtonsAndTheHolePickerChangeTheHole()
        {
            PageCanvas canvas = ShowSampleCourse();

            Press(canvas, "mRectBmpNext");
            Assert.Equal(2, Get<int>(canvas, "mIndexHole"));
            Press(canvas, "mRectBmpPrev");
            Assert.Equal(1, Get<int>(canvas, "mIndexHole"));
            Press(canvas, "mRectBmpPrev");
            Assert.Equal(0, Get<int>(canvas, "mIndexHole"));
            // Index 0 is the whole course, so it has no hole name or distance to speak.
            Assert.Equal("", canvas.GetVoiceString());
            // Prev from index 0 wraps to index 9, the last of the 9 fairways, because the indices
            // run from 0 for the whole course to 9.
            Press(canvas, "mRectBmpPrev");
            Assert.Equal(9, Get<int>(canvas, "mIndexHole"));

            // In the hole picker, the course name shows the whole course and a number then picks
            // that hole of A.
            DlgSelectHole picker = Get<DlgSelectHole>(canvas, "mDlgSelectHole");
            // Showing the picker pushes a popup, which must happen on the UI thread.
            UiDispatcher.Invoke(() => Call(canvas, "ShowDlg_SelectHole"));
            UiDispatcher.WaitIdle();
            Click(picker, "mLableCourtName_SelectHole");
            Assert.Equal(0, Get<int>(canvas, "mIndexHole"));
            // The button at array index 2 gives mIndexHole 3.
            Click(picker, "mvButtonNum", 2);
            Assert.Equal(3, Get<int>(canvas, "mIndexHole"));
            // Pops the picker so that it does not stay on the popup stack of the shared app for
            // the tests that follow.
            UiDispatcher.Invoke(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false));
        }

        [Fact]
        public void LockAndGpsButtonsToggleAndATouchOffTheButtonsIsNotTaken()
        {
            PageCanvas canvas = ShowSampleCourse();
            // The starting states are read rather than assumed, because the shared page may keep
            // toggles from an earlier test.
            bool locked = Get<bool>(canvas, "mbLockBallPos");
            bool follow = Get<bool>(canvas, "mbFollowGps");

            Press(canvas, "mRectBmpToLockBallPos");
            Press(canvas, "mRectBmpToStopGps");
            Assert.Equal(!locked, Get<bool>(canvas, "mbLockBallPos"));
            Assert.Equal(!follow, Get<bool>(canvas, "mbFollowGps"));
            Press(canvas, "mRectBmpToLockBallPos");
            Press(canvas, "mRectBmpToStopGps");
            Assert.Equal(follow, Get<bool>(canvas, "mbFollowGps"));

            // (540, 1200) lies outside every button rectangle, so CheckButton returns false and
            // the touch is left to the map.
            Assert.False(UiDispatcher.Invoke(() => (bool)Call(canvas, "CheckButton", new Point(540, 1200))));
        }

        [Fact]
        public void CourseWithoutTheWholeCourseFilesDoesNotLoad()
        {
            AppUnderTest.Start();
            PageCanvas canvas = UiDispatcher.Invoke(() => new PageCanvas());
            // A fresh folder named with a GUID keeps this partial copy apart from the shared
            // page's files.
            string path = Path.Combine(Path.GetTempPath(), "welretix-course-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            foreach (string file in Directory.GetFiles(CourseFolder(), "1_*"))
            {
                File.Copy(file, Path.Combine(path, Path.GetFileName(file)));
            }
            Set(canvas, "mPathCourt", path);

            // The load is called on the test thread, and its false result together with the empty
            // loaded id shows the incomplete folder was refused.
            Assert.False((bool)Call(canvas, "LoadAllHoleN_sub_sub"));
            Assert.Equal("", Get<string>(canvas, "mCourtId_DataLoaded"));
        }

        static PageCanvas s_canvas;

        /// <summary>
        /// A canvas page of its own, set up by its OnAppearing as the app's is, with its files in
        /// a fresh folder, so the app's canvas and the other tests keep their state. Each call
        /// loads the course again, which opens it on A1.
        /// </summary>
        static PageCanvas ShowSampleCourse()
        {
            AppUnderTest.Start();
            // The page is built only once per test process; SendAppearing runs its OnAppearing as
            // the app would.
            if (s_canvas == null)
            {
                s_canvas = UiDispatcher.Invoke(() =>
                {
                    var page = new PageCanvas();
                    ((IPageController)page).SendAppearing();
                    return page;
                });
                // Set after construction, so the course copy and prevCourtHole.b go to a temp
                // folder and not to the app's own data.
                s_canvas.mLocalAppDataPath = Path.Combine(Path.GetTempPath(), "welretix-canvas-" + Guid.NewGuid().ToString("N"));
                string path = Path.Combine(s_canvas.mLocalAppDataPath, "10001");
                Directory.CreateDirectory(path);
                foreach (string file in Directory.GetFiles(CourseFolder()))
                {
                    File.Copy(file, Path.Combine(path, Path.GetFileName(file)));
                }
                Set(s_canvas, "mPathCourt", path);
            }
            PageCanvas canvas = s_canvas;
            // What the return button writes: the next load opens on A1.
            MyTool.LocalWriteData("0,0", Path.Combine(canvas.mLocalAppDataPath, "prevCourtHole.b"));
            canvas.mCourtId = "10001";
            canvas.mCourtName = "示例球场";

            // Called through reflection from the test thread, as the app calls it on a worker
            // thread.
            Call(canvas, "LoadAllHoleN_Main");
            UiDispatcher.Invoke(() =>
            {
                canvas.SetGridCanvasVisible();
                PageTracker.Attach(canvas);
                // Sizes the page to the phone's screen so the canvas gets its width and button
                // rectangles.
                canvas.Layout(new Rectangle(0, 0, Phone.ScreenWidth, Phone.ScreenHeight));
            });
            UiDispatcher.WaitIdle();
            return canvas;
        }

        static void Press(PageCanvas canvas, string rect)
        {
            SKRect r = Get<SKRect>(canvas, rect);
            // Touches the centre of the named button's rectangle and asserts that CheckButton took
            // the touch.
            Assert.True(UiDispatcher.Invoke(() => (bool)Call(canvas, "CheckButton", new Point(r.MidX, r.MidY))));
            UiDispatcher.WaitIdle();
        }

        static void Click(DlgSelectHole picker, string button, int index = -1)
        {
            object field = typeof(DlgSelectHole).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
            // A negative index means the field is a single button; otherwise it is an array of
            // buttons and the index picks one.
            var controller = (IButtonController)(index < 0 ? field : ((Button[])field)[index]);
            UiDispatcher.Invoke(() => controller.SendClicked());
            UiDispatcher.WaitIdle();
        }

        static string CourseFolder()
        {
            // Walks up from the test binary's folder toward the root until
            // stubs/Server/data/courses/10001 is found, and throws if no parent has it.
            for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                string course = Path.Combine(dir, "stubs", "Server", "data", "courses", "10001");
                if (Directory.Exists(course))
                {
                    return course;
                }
            }
            throw new DirectoryNotFoundException("stubs/Server/data/courses/10001");
        }

        internal static T Get<T>(PageCanvas canvas, string name)
        {
            // Public is included so that public fields such as mbLoadingData can be read too; a
            // wrong name makes GetField return null and the call throw, and the cast needs the
            // field's exact type.
            return (T)typeof(PageCanvas).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(canvas);
        }

        static void Set(PageCanvas canvas, string name, object value)
        {
            typeof(PageCanvas).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(canvas, value);
        }

        static object Call(PageCanvas canvas, string name, params object[] args)
        {
            return typeof(PageCanvas).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(canvas, args);
        }
    }
}
