/*
 * Starts the app once per test process and drives it through the text screen of the Phone host.
 * AppUnderTest.Start, under a lock, builds the stub server on a loopback port, gives its address
 * to the app through environment variables, empties a data folder, starts the phone, and records
 * the first screen and the screen after 同意 is tapped; every later call only returns Phone.Start().
 * Screens list elements as numbered lines, and TapText finds a line by regex and runs "tap N" with
 * its number. GoTo repeats up to 40 steps and picks a tap from the page name in the screen's
 * header. HostTests checks the first screens, back handling, the payment gate, the wake word,
 * pinch zoom, the install service and the payment message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WelreTix.Tests
{
    /// <summary>
    /// The app as stubs/Host starts it, once per test process: its server is the local one, its
    /// files are in a fresh folder. Every test that starts the app goes through Start.
    /// </summary>
    public static class AppUnderTest
    {
        public const string PhoneNumber = "13900000001";
        /// <summary>
        /// Guards the one-time setup, so tests that call Start at the same time build only one
        /// server.
        /// </summary>
        static readonly object s_lock = new object();
        static WebApplication s_server;
        static bool s_paid;

        public static AccountStore Accounts { get; private set; }

        public static App App
        {
            get { return (App)Application.Current; }
        }

        public static Phone Start()
        {
            lock (s_lock)
            {
                if (s_server == null)
                {
                    // Port 0 lets the system choose a free port; the real address is read back
                    // below.
                    s_server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
                    s_server.StartAsync().GetAwaiter().GetResult();
                    // Takes the first bound address, trims its trailing slash and adds exactly
                    // one, so the URL always ends in "/".
                    string url = s_server.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First().TrimEnd('/') + "/";
                    Environment.SetEnvironmentVariable("WELRETIX_URL_A", url);
                    Environment.SetEnvironmentVariable("WELRETIX_URL", url);
                    // The folder is deleted and made again, so each test process starts with no
                    // saved login, cache or course files.
                    string home = Path.Combine(AppContext.BaseDirectory, "appdata");
                    if (Directory.Exists(home))
                    {
                        Directory.Delete(home, true);
                    }
                    Directory.CreateDirectory(home);
                    // Both variables are set before Phone.Start, so the app starts with them.
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
                    Environment.SetEnvironmentVariable("HOME", home);
                    Accounts = s_server.Services.GetRequiredService<AccountStore>();
                    Phone phone = Phone.Start();
                    FirstScreen = phone.Screen();
                    TapText(phone, FirstScreen, @"\] 同意$");
                    // Waits up to 50 × 200 ms, about 10 s, for the login page to show before
                    // recording the screen.
                    for (int i = 0; i < 50 && !(Phone.ShownPage() is PageLogin); i++)
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                    AfterAgreeScreen = phone.Screen();
                }
            }
            return Phone.Start();
        }

        /// <summary>The screen the app showed when it started, before anything was tapped.</summary>
        public static string FirstScreen { get; private set; }

        /// <summary>The screen a few seconds after 同意 was tapped on the first screen, with no other tap.</summary>
        public static string AfterAgreeScreen { get; private set; }

        /// <summary>Taps the first element whose line on the screen matches the pattern.</summary>
        public static bool TapText(Phone phone, string screen, string pattern)
        {
            // In multiline mode a line must start with its number and ". ", and the pattern may
            // match anywhere later on that same line; with a line such as "  4. [button] 同意" and
            // the pattern @"\] 同意$", group 1 is "4" and "tap 4" is run. Only the first matching
            // line is tapped.
            Match match = Regex.Match(screen, @"^\s*(\d+)\. [^\n]*" + pattern, RegexOptions.Multiline);
            if (match.Success)
            {
                phone.Run("tap " + match.Groups[1].Value);
            }
            return match.Success;
        }

        /// <summary>
        /// Uses the app as a person would, from the login page, until a hole of the sample course
        /// is shown: log in with a paid account, choose the course, download and enter it.
        /// </summary>
        public static void GoToHole(Phone phone)
        {
            // The account is logged in and given a validity one year ahead only once per process;
            // s_paid skips this on later calls.
            if (!s_paid)
            {
                Accounts.SendCode(PhoneNumber);
                Accounts.Login(PhoneNumber, Accounts.CodeSentTo(PhoneNumber), out _);
                Accounts.SetValidity(PhoneNumber, DateTime.Today.AddYears(1));
                s_paid = true;
            }
            // The voice string is empty for the whole-course view, so the loop ends only once a
            // single hole is shown.
            GoTo(phone, PhoneNumber, () => App.mPageCanvas.GetVoiceString() != "");
        }

        /// <summary>
        /// From the login page, logs in with the number and goes on toward the sample course's
        /// hole as a person would, until the condition holds.
        /// </summary>
        public static void GoTo(Phone phone, string number, Func<bool> until)
        {
            // Starts from the login page so that the loop's first step is the login.
            UiDispatcher.Invoke(() => App.mPageCanvas.ToPageLogin());
            for (int step = 0; step < 40 && !until(); step++)
            {
                string screen = phone.Screen();
                // A header such as "--- PageLogin ---" splits on spaces into "---", "PageLogin"
                // and "---", so index 1 is the page name.
                string page = screen.Split(' ')[1];
                // On the hole picker, A is tapped first and a fresh screen is read before 1 is
                // tapped; on any other page the taps are tried in order and the first that
                // succeeds ends the step.
                bool done = page == "PageLogin" ? LogIn(phone, number)
                    : page == "PageCover" ? TapText(phone, screen, @"\[image\]")
                    : page == "PageDownApk" ? TapText(phone, screen, "goback")
                    : page == "DlgDownInfo" ? TapText(phone, screen, "取消$")
                    : page == "DlgSelectHole" ? TapText(phone, screen, @"\[button\] A$") && TapText(phone, phone.Screen(), @"\[button\] 1$")
                    : TapText(phone, screen, @"\] 同意$") || TapText(phone, screen, "下载$") || TapText(phone, screen, "确定$") || TapText(phone, screen, "进入球场")
                        || TapText(phone, screen, @"\[row \d+\] 广东") || TapText(phone, screen, @"\[row \d+\] 深圳") || TapText(phone, screen, @"\[row \d+\].*示例球场") || TapText(phone, screen, "全场");
                // Waits only when nothing was tapped, giving the app time to change its screen.
                if (!done)
                {
                    System.Threading.Thread.Sleep(300);
                }
            }
        }

        static bool LogIn(Phone phone, string number)
        {
            // Elements 2 and 3 of the login screen take typed text: the number first, then the
            // code the stub recorded for it.
            phone.Run("type 2 " + number);
            TapText(phone, phone.Screen(), "获取验证码");
            phone.Run("type 3 " + Accounts.CodeSentTo(number));
            // Ticks the checkbox that is still off before the login button is tapped.
            TapText(phone, phone.Screen(), @"\[checkbox\] off");
            return TapText(phone, phone.Screen(), "登录$");
        }
    }

    [Collection("App")]
    public class HostTests
    {
        [Fact]
        public void FirstScreenShowsTheTermsAndAgreeingLeadsToTheLogin()
        {
            AppUnderTest.Start();

            string screen = AppUnderTest.FirstScreen;

            Assert.StartsWith("--- DlgShowStartNote ---", screen);
            Assert.Contains("[button] 同意", screen);
            Assert.StartsWith("--- PageLogin ---", AppUnderTest.AfterAgreeScreen);
        }

        [Fact]
        public void BackClosesTopPopupElseTheTopPageWhenWhatItUncoversShowsSomething()
        {
            Phone phone = AppUnderTest.Start();
            PageCanvas canvas = AppUnderTest.App.mPageCanvas;
            var popup = new PopupPage();
            UiDispatcher.Invoke(() => PopupNavigation.Instance.PushAsync(popup));

            // A back press closes the popup just pushed, whatever page lies under it.
            phone.Run("back");

            Assert.DoesNotContain(popup, PopupNavigation.Instance.PopupStack);
            // Presses back up to 10 more times to clear any popups left by other tests.
            for (int i = 0; i < 10 && PopupNavigation.Instance.PopupStack.Count > 0; i++)
            {
                phone.Run("back");
            }
            // The pages pop themselves before they open the next one, so one page stands on the
            // canvas, which every ToPage method hides.
            UiDispatcher.Invoke(() => canvas.Navigation.PopToRootAsync(false));
            UiDispatcher.Invoke(() => canvas.ToPageUserCenter());
            phone.Screen();
            var page = new ContentPage();
            UiDispatcher.Invoke(() => canvas.Navigation.PushAsync(page));
            Assert.Same(page, Phone.ShownPage());

            // With the canvas hidden, back pops the pushed page and then leaves PageUserCenter in
            // place; once the canvas is shown, back uncovers it.
            phone.Run("back");
            Assert.IsType<PageUserCenter>(Phone.ShownPage());
            phone.Run("back");
            Assert.IsType<PageUserCenter>(Phone.ShownPage());
            UiDispatcher.Invoke(() => canvas.SetGridCanvasVisible());
            phone.Run("back");

            Assert.Same(canvas, Phone.ShownPage());
        }

        [Fact]
        public void AnUnpaidAccountCannotEnterTheCourse()
        {
            Phone phone = AppUnderTest.Start();
            PageCanvas canvas = AppUnderTest.App.mPageCanvas;
            // The server leaves a new account unpaid; the course detail page waits for the course's data.
            AppUnderTest.GoTo(phone, "13900000002", () => Phone.ShownPage() is PageCourtDetail);
            // Entering is tried only after the course's data has loaded, so the refusal comes from
            // the account's validity and not from a missing load.
            ServerJobsTests.WaitFor(() => !canvas.mbLoadingData && CanvasTests.Get<string>(canvas, "mCourtId_DataLoaded") == "10001");

            AppUnderTest.TapText(phone, phone.Screen(), "进入球场");

            string screen = phone.Screen();
            Assert.StartsWith("--- PageCourtDetail", screen);
            Assert.Contains("有效期已过，不能继续使用，请升级软件并付费延长使用期", screen);
            // The canvas grid stays hidden because the unpaid account was kept on the detail page.
            Assert.False(UiDispatcher.Invoke(() => CanvasTests.Get<Grid>(canvas, "mGridCanvas").IsVisible));
        }

        [Fact]
        public void WakeWordSpeaksTheVoiceStringOfTheShownHole()
        {
            Phone phone = AppUnderTest.Start();
            AppUnderTest.GoToHole(phone);
            string expected = AppUnderTest.App.mPageCanvas.GetVoiceString();
            Assert.NotEqual("", expected);
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured to catch the "[speech]" line the host writes; it is
            // polled up to 50 × 100 ms.
            Console.SetOut(output);
            try
            {
                phone.Run("wake");
                for (int i = 0; i < 50 && !output.ToString().Contains("[speech]"); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            finally
            {
                // Restored in finally so that later output is not swallowed even if Run throws.
                Console.SetOut(console);
            }

            Assert.Contains("[speech] " + expected, output.ToString());
        }

        [Fact]
        public void PinchOnTheMapZoomsTheHoleWithBothFingersAndKeepsTheDistances()
        {
            Phone phone = AppUnderTest.Start();
            AppUnderTest.GoToHole(phone);
            PageCanvas canvas = AppUnderTest.App.mPageCanvas;
            var view = CanvasTests.Get<SkiaSharp.Views.Forms.SKCanvasView>(canvas, "mCanvasView");
            UiDispatcher.WaitIdle();
            float height = CanvasTests.Get<SkiaSharp.SKRect>(canvas, "mRectBmp").Height;
            double distance = CanvasTests.Get<double>(canvas, "mDistanceBall2Hole");
            byte[] before = view.LastImagePng();

            // The fingers' span grows from 100 to 300 units high.
            phone.Run("pinch 150 300 210 400 100 200 260 500");
            UiDispatcher.WaitIdle();

            // The span grows threefold, so the map rectangle's height triples; precision 0
            // compares after rounding to whole units.
            Assert.Equal(3 * height, CanvasTests.Get<SkiaSharp.SKRect>(canvas, "mRectBmp").Height, 0);
            // Zooming changes only the drawing, so the ball-to-hole distance must stay the same
            // while the PNG of the last frame changes.
            Assert.Equal(distance, CanvasTests.Get<double>(canvas, "mDistanceBall2Hole"));
            Assert.NotEqual(before, view.LastImagePng());
        }

        [Fact]
        public void InstallApkResolvesToImpInstallAppAndReadsTheManifestVersion()
        {
            AppUnderTest.Start();

            IInstallApk installer = UiDispatcher.Invoke(() => DependencyService.Get<IInstallApk>());

            Assert.IsType<ImpInstallApp>(installer);
            Assert.Equal("2", UiDispatcher.Invoke(() => installer.GetVersionName()));
        }

        [Fact]
        public void PaymentRequestAnswersUnpaid()
        {
            AppUnderTest.Start();
            var subscriber = new object();
            string answer = null;
            MessagingCenter.Subscribe<string>(subscriber, "IWeChatPayResult", result => answer = result);

            UiDispatcher.Invoke(() => MessagingCenter.Send(new ClientPay { appid = "wx1", partnerid = "1", prepayid = "2", noncestr = "3", timestamp = "4", sign = "5" }, "IWeChatPay"));
            // The answer is read right after Send returns, so the test counts on the reply being
            // sent during that call.
            MessagingCenter.Unsubscribe<string>(subscriber, "IWeChatPayResult");

            Assert.Equal("-7", answer);
        }
    }
}
