/*
 * Runs the app's own server calls, such as PageUserBase's login, HTTP and message methods and the
 * canvas's page-opening methods, against the stub server on a loopback port, then checks the files
 * the app writes under mLocalAppDataPath and what its screen shows. Start gets past the first-run
 * notice and the cover; LogIn runs the two-step SMS login with the code the stub recorded; Screen
 * polls until a regex appears; WaitFor polls any condition. DownloadSampleCourse clears the loaded
 * course and the saved package version, so the detail page asks for the package again; two tests
 * share it. Each test logs in with its own number, so their accounts stay apart on the shared
 * server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Host;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WelreTix.Tests
{
    /// <summary>
    /// The app's server jobs, through its own code, against stubs/Server on a loopback port.
    /// </summary>
    [Collection("App")]
    public class ServerJobsTests
    {
        const string SampleCourse = "10001";

        static PageCanvas Canvas
        {
            get { return AppUnderTest.App.mPageCanvas; }
        }

        static string Today
        {
            get { return DateTime.Today.ToString("yyyyMMdd"); }
        }

        /// <summary>Starts the app and gets it past the first-run notice and the cover.</summary>
        static Phone Start()
        {
            Phone phone = AppUnderTest.Start();
            // At most 50 rounds, each tapping 同意 on the notice or the image on the cover; the loop
            // stops at the first screen that is neither.
            for (int i = 0; i < 50; i++)
            {
                string screen = phone.Screen();
                if (!(screen.StartsWith("--- DlgShowStartNote") && AppUnderTest.TapText(phone, screen, "\\] 同意$"))
                    && !(screen.StartsWith("--- PageCover") && AppUnderTest.TapText(phone, screen, "\\[image\\]")))
                {
                    break;
                }
            }
            return phone;
        }

        /// <summary>Logs the phone in through PageUserBase, with the code the SMS gateway sent.</summary>
        static string LogIn(string phone)
        {
            PageUserBase userBase = Canvas.mPageUserBase;
            Assert.True(userBase.Server_phone(phone));
            Assert.True(userBase.Server_phonever(phone, AppUnderTest.Accounts.CodeSentTo(phone)));
            return PageUserBase.LocalCookie;
        }

        static PageUserBase.ResultMsg Get(string path)
        {
            // Sends the request through the app's own MyHttp and reads the JSON reply as a
            // ResultMsg.
            return JsonConvert.DeserializeObject<PageUserBase.ResultMsg>(Canvas.mPageUserBase.MyHttp("GET", path, "", 10));
        }

        static string Screen(Phone phone, string pattern)
        {
            string screen = "";
            // The screen starts empty, so the first read comes with no wait and each later one
            // after 200 ms, up to 100 reads, about 20 s; the final Assert.Matches reports the last
            // screen if the pattern never showed.
            for (int i = 0; i < 100 && !Regex.IsMatch(screen, pattern, RegexOptions.Multiline); i++)
            {
                Thread.Sleep(i == 0 ? 0 : 200);
                screen = phone.Screen();
            }
            Assert.Matches(new Regex(pattern, RegexOptions.Multiline), screen);
            return screen;
        }

        static void Tap(Phone phone, string pattern)
        {
            Assert.True(AppUnderTest.TapText(phone, Screen(phone, pattern), pattern));
        }

        static FieldInfo CanvasField(string name)
        {
            return typeof(PageCanvas).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        internal static void WaitFor(Func<bool> condition)
        {
            // Polls up to 150 × 200 ms, about 30 s, then asserts once more so that a timeout fails
            // the test.
            for (int i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(200);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// With no course loaded and no local data, opens the sample course's detail page, which
        /// asks for the package, and downloads it; returns when the course has loaded.
        /// </summary>
        static void DownloadSampleCourse(Phone phone)
        {
            Canvas.LocalCookie = LogIn("13800000003");
            // Waits for any load in progress, which could otherwise set the loaded id again after
            // it is cleared on the next line.
            WaitFor(() => !Canvas.mbLoadingData);
            CanvasField("mCourtId_DataLoaded").SetValue(Canvas, "");
            // A blank version is what the app leaves after a failed load: it asks for the package again.
            string version = Path.Combine(Canvas.mLocalAppDataPath, SampleCourse, SampleCourse + ".htm");
            if (File.Exists(version))
            {
                MyTool.LocalWriteData("", version);
            }

            // Opens the detail page as the course list would; with no loaded course it offers the
            // download.
            Canvas.ToPageCourtDetail_FromCourtList(SampleCourse, "示例球场", "");
            Tap(phone, "\\] 下载$");

            WaitFor(() => (string)CanvasField("mCourtId_DataLoaded").GetValue(Canvas) == SampleCourse);
        }

        [Fact]
        public void PhoneLoginRefusesAWrongCodeAndStoresTheSession()
        {
            Start();
            PageUserBase userBase = Canvas.mPageUserBase;
            const string phone = "13800000001";
            Assert.True(userBase.Server_phone(phone));
            // A wrong code, posted straight to the login API, must be refused with return code
            // 10002 before the real code is tried.
            string wrong = JsonConvert.SerializeObject(new PageUserBase.SimpleLoginModel { account = phone, validate_code = "000000" });

            var refused = JsonConvert.DeserializeObject<PageUserBase.ResultMsg>(userBase.MyHttp("POST", "api/AccountLogin", wrong, 10));
            bool loggedIn = userBase.Server_phonever(phone, AppUnderTest.Accounts.CodeSentTo(phone));

            Assert.Equal(10002, refused.returncode);
            Assert.True(loggedIn);
            // A new account's validity date is yesterday, so it starts unpaid.
            Assert.Equal(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), PageUserBase.validitydate);
            Assert.StartsWith("session=", PageUserBase.LocalCookie);
            // The cookie's text after "session=" is a session the stub server knows, and
            // LocalcookieRead gives back the same cookie, so it was stored.
            Assert.NotNull(AppUnderTest.Accounts.BySession(PageUserBase.LocalCookie.Substring("session=".Length)));
            Assert.Equal(PageUserBase.LocalCookie, userBase.LocalcookieRead());
        }

        [Fact]
        public void ProvinceAreaAndCourseListsComeFromTheServer()
        {
            Phone phone = Start();
            // Blanking both caches makes the list pages fetch their lists from the server again.
            MyTool.LocalWriteData("", Path.Combine(Canvas.mLocalAppDataPath, "ProvinceList.b"));
            MyTool.LocalWriteData("", Path.Combine(Canvas.mLocalAppDataPath, "CourtList.b"));

            Canvas.ToPageProvinceList();
            string provinces = Screen(phone, "\\[row \\d+\\] 上海");
            Canvas.ToPageAreaList("广东");
            string areas = Screen(phone, "\\[row \\d+\\] 广州");
            Canvas.ToPageCourtList("广东", "深圳");
            string courses = Screen(phone, "南山湖球场");

            Assert.Contains("] 广东", provinces);
            Assert.Contains("] 海南", provinces);
            Assert.Contains("] 深圳", areas);
            Assert.Contains("] 东莞", areas);
            Assert.Contains("示例球场", courses);
            // A course from another area must not show in the Shenzhen list.
            Assert.DoesNotContain("松湖谷球场", courses);
        }

        [Fact]
        public void CoursePackageDownloadsUnzipsAndLoads()
        {
            Phone phone = Start();

            DownloadSampleCourse(phone);

            string folder = Path.Combine(Canvas.mLocalAppDataPath, SampleCourse);
            // The saved version file holds exactly the version the server reports, the unzipped
            // course files are present and the zip was removed.
            Assert.Equal(Get("api/CoursePkgVer?uid=" + SampleCourse).data.ToString(), File.ReadAllText(Path.Combine(folder, SampleCourse + ".htm")).Trim());
            Assert.True(File.Exists(Path.Combine(folder, "9_6.t")));
            Assert.Empty(Directory.GetFiles(folder, "*.zip"));
            UiDispatcher.WaitIdle();
            var detail = (PageCourtDetail)Phone.ShownPage();
            // The detail page's progress bar ends at 1 after the download.
            Assert.Equal(1, ((ProgressBar)typeof(PageCourtDetail).GetField("mProgressBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(detail)).Progress);
        }

        [Fact]
        public void TodaysPinsComeWithTheLoadedCourse()
        {
            Phone phone = Start();
            string versionFile = Path.Combine(Canvas.mLocalAppDataPath, "Hole_ver_" + SampleCourse + ".b");
            string pinsFile = Path.Combine(Canvas.mLocalAppDataPath, "Hole_str_" + SampleCourse + ".b");
            DownloadSampleCourse(phone);

            // The load (and the first hole change) fetch the pins when the cached version differs.
            string version = Get("api/BRIRATECHoleVersion?uid=" + SampleCourse).data.ToString();
            WaitFor(() => MyTool.LocalReadData(versionFile) == version && MyTool.LocalReadData(pinsFile).Length > 20);
            Thread.Sleep(1000);
            var pins = JsonConvert.DeserializeObject<List<BRIRATEC_HoleXY>>(MyTool.LocalReadData(pinsFile));
            Assert.Equal(9, pins.Count);
            // Each pin is stamped with today's date followed by "01".
            Assert.All(pins, p => Assert.Equal(Today + "01", p.version));
            Assert.Equal(-3.6, pins[0].X);
            Assert.Equal(12.2, pins[0].Y);
        }

        [Fact]
        public void NoticesAreFetchedAndStored()
        {
            Start();
            LogIn("13800000004");

            int fetched = Canvas.mPageUserBase.Server_Message();

            var stored = Canvas.mPageUserBase.LocalmessageRead().Cast<BroadcastInfos>().ToList();
            Assert.Equal(1, fetched);
            Assert.Contains(stored, n => n.title == "欢迎使用" && n.date == "2026-11-01");
            Assert.Equal(2, stored.Count);
        }

        [Fact]
        public void ReferrerBindsOnceAndIsRefusedTheSecondTime()
        {
            Phone phone = Start();
            Canvas.LocalCookie = LogIn("13800000005");
            string code = new string('0', 32) + "000001" + "000" + "20271231" + "13912345678" + "0000";

            Canvas.ToPageScanMark_ShowDetail("13912345678", code);
            // The confirmation shows the number with its middle four digits masked.
            Screen(phone, "139\\*\\*\\*\\*5678");
            Tap(phone, "\\] 确定$");
            Screen(phone, "绑定成功");
            Tap(phone, "\\] 确定$");
            // The same code is scanned a second time; this time the reply must be the
            // already-bound notice.
            Canvas.ToPageScanMark_ShowDetail("13912345678", code);
            Screen(phone, "139\\*\\*\\*\\*5678");
            Tap(phone, "\\] 确定$");
            string second = Screen(phone, "已绑定推荐人");
            Tap(phone, "\\] 确定$");

            Assert.Matches("(?m)label 已绑定推荐人$", second);
        }

        [Fact]
        public void AnUnknownSessionTakesTheAppToItsLogin()
        {
            Phone phone = Start();
            WaitFor(() => !Canvas.mbLoadingData);
            CanvasField("mCourtId_DataLoaded").SetValue(Canvas, "");
            // Both the static and the canvas copy of the cookie are set, so whichever one the
            // request reads, the server sees an unknown session.
            PageUserBase.LocalCookie = Canvas.LocalCookie = "session=unknown";

            Canvas.ToPageCourtDetail_FromCourtList(SampleCourse, "示例球场", "");
            Screen(phone, "需要重新登录");
            Tap(phone, "\\] 确定$");

            WaitFor(() => UiDispatcher.Invoke(() => Phone.ShownPage()) is PageLogin);
        }

        [Fact]
        public void UpdateCheckFindsANewerVersion()
        {
            Phone phone = Start();

            // Check_DownApk runs through reflection, and the dialog must name version 3 as the
            // newer one.
            typeof(PageCanvas).GetMethod("Check_DownApk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Canvas, null);

            Screen(phone, "可供升级版本: 3");
            // Closes the update dialog so that it does not block the tests that follow.
            phone.Run("back");
        }
    }
}
