/*
 * Shows a full-screen cover image, then sends the user either to the login page or straight into
 * the app. OnAppearing builds the layout once. On first run, CheckFirst shows a start-note dialog
 * whose choices come back through SelectAgree, SelectDisagree and SelectDisagree_B. Otherwise a
 * background thread waits and calls BeginLogin. BeginLogin lets only its first caller through, and
 * ToLogin then reads the stored user and cookie. It either opens the login page or, when
 * PageUserBase.Operuse is set, runs CheckLogin to enter the app and warn about the validity date.
 * mPageCanvas and mPageUserBase must be assigned before the page appears.
 */
using System;
using System.Reflection;
using Xamarin.Forms;

namespace WelreTix
{
    public class PageCover : ContentPage
    {
        public PageCanvas mPageCanvas;
        public PageUserBase mPageUserBase;

        /// <summary>
        /// Set at the end of the first OnAppearing so that the layout, the first-run check and the
        /// delayed login run only once, even if the page appears again.
        /// </summary>
        bool mbInit;
        string mPngPath = "briratec.U_images.";
        ImageButton mbtnToLogin;
        /// <summary>
        /// Stays 0 until a login has started, then becomes 1. BeginLogin switches it atomically so
        /// the delay thread and a tap cannot both start ToLogin.
        /// </summary>
        int mLoginStarted;


        public PageCover()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {

            if (!mbInit)
            {

                Grid mainGrid = GridMain();
                Frame mainFrame = new Frame()
                {
                    WidthRequest = 1080,
                    HeightRequest = 2500,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = 0,
                    Content = mainGrid
                };

                this.Content = mainFrame;
                // CheckFirst returns true when it has shown the first-run dialog. In that case no
                // delayed login starts here; it waits for SelectAgree.
                if(!CheckFirst())
                {
                    // Sleeping on a background thread keeps the cover visible for 3 seconds
                    // without blocking the UI. A tap on the cover can call BeginLogin earlier; the
                    // login itself still starts only once.
                    new System.Threading.Thread(BeginLoginAfterDelay).Start();
                }
                mbInit = true;
            }
        }

        public Grid GridMain()
        {
            Grid mainGrid = new Grid
            {
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
            };

            double[] columns = { 1, };
            double[] rows = { 1 };

            for (int i = 0; i < columns.Length; i++)
            {
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(columns[i], GridUnitType.Star) });
            }
            for (int i = 0; i < rows.Length; i++)
            {
                mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(rows[i], GridUnitType.Star) });
            }

            ImageButton btnLogin = new ImageButton
            {
                Source = ImageSource.FromResource(mPngPath + "bigimages.Homepage.jpg", GetType().GetTypeInfo().Assembly),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Aspect = Aspect.Fill
            };
            // Kept in a field so BeginLogin can disable the button once login starts.
            mbtnToLogin = btnLogin;

            mainGrid.Children.Add(mbtnToLogin);

            mbtnToLogin.Clicked += (sender, args) =>
            {
                BeginLogin();


            };

            return mainGrid;
        }

        void BeginLogin()
        {
            // Exchange stores 1 and returns the previous value, so exactly one caller sees 0 and
            // goes on. Any later tap or timer call returns here.
            if (System.Threading.Interlocked.Exchange(ref mLoginStarted, 1) == 1)
                return;
            // The button is changed through the main thread because BeginLogin is also called from
            // the delay thread.
            Device.BeginInvokeOnMainThread(() =>  mbtnToLogin.IsEnabled = false);
            System.Threading.Thread th = new System.Threading.Thread(ToLogin);
            th.Start();
        }

        void ToLogin()
        {
            MessagingCenter.Subscribe<object, bool>(this, "Registered", (sender, args) =>
            {
            });
            mPageUserBase.ReadLocalUSer();
            mPageUserBase.ReadLoalCookie();
            LocalUserInfos tmpUser = PageUserBase.userInfos;
            // Without Operuse the login page is shown. A stored uid is first handed to
            // LocalDropInfos on its own thread.
            if (!PageUserBase.Operuse)
            {
                if (tmpUser.uid != null)
                {
                    tmpUser = new LocalUserInfos();
                    System.Threading.Thread th = new System.Threading.Thread(mPageUserBase.LocalDropInfos);
                    th.Start();
                }
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Navigation.PopToRootAsync(false);
                    }
                    catch (System.Exception)
                    {
                    }

                });
                mPageCanvas.ToPageLogin();
            }
            else
            {
                CheckLogin();
            }
        }

        void CheckLogin()
        {
            // Convert.ToDateTime throws FormatException on text it cannot parse. TimeSpan.Days
            // truncates toward zero: 7 days 20 hours left gives 7 and a warning, 8 days 2 hours
            // gives 8 and none, and under a day left gives 0.
            string date = PageUserBase.validitydate;
            var timelast = Convert.ToDateTime(date);
            DateTime mytime = DateTime.Now;
            var chazhi = timelast - mytime;
            int days = chazhi.Days;
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await Navigation.PopAsync(false);
                }
                catch (System.Exception)
                {
                }
                
                mPageCanvas.LoginOK(PageUserBase.LocalCookie, PageUserBase.userInfos, timelast);
                // A date already passed takes this first branch, so the days-left warning appears
                // only for dates still ahead.
                if (timelast < mytime)
                {
                    DlgShowInfo a = new DlgShowInfo();
                    a.BeginShow(mPageCanvas, "提示", "有效期已过，请更新软件", "并付费获取更多功能。", "", "确定", "");
                }
                else if (days <= 7)
                {
                    DlgShowInfo a = new DlgShowInfo();
                    a.BeginShow(mPageCanvas, "提示", "有效期还剩" + days.ToString() + "天，请更新软件", "并付费获取更多功能。", "", "确定", "");
                }
            });
        }

        private bool CheckFirst()
        {
            // Any non-blank content in this file marks the start note as accepted. An empty or
            // whitespace-only read counts as a first run.
            string agree = System.IO.Path.Combine(mPageCanvas.mLocalAppDataPath, "CheckFirst.b");
            string content = MyTool.LocalReadData(agree);
            if(content.Trim()=="")
            {
                DlgShowStartNote a = new DlgShowStartNote();
                a.mPageCover = this;
                a.BeginShow();
                return true;
            }
            return false;
        }

        public void SelectAgree()
        {
            string agree = System.IO.Path.Combine(mPageCanvas.mLocalAppDataPath, "CheckFirst.b");
            // Non-blank text here makes later CheckFirst calls return false, so the note is shown
            // only until the user agrees once.
            MyTool.LocalWriteData("agress", agree);
            new System.Threading.Thread(BeginLoginAfterDelay).Start();
        }

        public void SelectDisagree()
        {
            // A first refusal only opens a second dialog. The app is closed only through
            // SelectDisagree_B, which that dialog calls back.
            DlgShowStartNoteB a = new DlgShowStartNoteB();
            a.mPageCover=this;
            a.BeginShow();
        }

        public void SelectDisagree_B()
        {
            DependencyService.Get<IInstallApk>().CloseApp();
        }
        /// <summary>
        /// Shared by OnAppearing and SelectAgree, and each of them starts it on a new thread.
        /// </summary>
        void BeginLoginAfterDelay()
        {
            System.Threading.Thread.Sleep(3000);
            BeginLogin();
        }
    }

}
