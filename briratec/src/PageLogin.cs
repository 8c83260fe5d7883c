/*
 * Builds the login screen, where a user signs in with a phone number and a verification code or,
 * on Android only, through a Weixin quick login. Tapping the get-code label runs GetCodeId_Sub on
 * a worker thread, which asks the server for a code and then starts a 60-second countdown. The
 * login button runs PhoneLoginSub, which checks the agreement box and the code with the server.
 * The Weixin path sends Register and Login messages and handles the first LoginSuccess reply in
 * LoginSuccessResult. Both paths set PageUserBase.Operuse and end in CheckLogin, which pops this
 * page and enters the app. GetNetDateTime is a separate static date helper.
 */
using System.Threading;
using Xamarin.Forms;
using System.Reflection;
using System;
using System.Net;

namespace WelreTix
{
    public class PageLogin : ContentPage
    {
        Button Loginphonebutton;
        Entry inputphone;
        Label Getcodebutton;
        /// <summary>
        /// Both PhoneLoginSub and WeixinLogin_Sub require this box to be checked before any server
        /// call.
        /// </summary>
        CheckBox checkagreement;
        Entry inputphonevecode;

        public PageCanvas mPageCanvas;
        public PageUserBase mPageUserBase;

        bool mbInit;
        /// <summary>
        /// Reset to false when a Weixin login begins and set to true by the first LoginSuccess
        /// message, so later messages for that login are ignored.
        /// </summary>
        public bool IsGetWX = false;
        string mPngPath = "briratec.U_images.";
        string mNumphone = "";
        /// <summary>
        /// Carries the LoginSuccess result to LoginSuccessResult, because the thread that runs it
        /// is started without an argument.
        /// </summary>
        public string mLoginSuccessResult = "";

        public PageLogin()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            // Keeps the layout and the text-change handlers from being added again each time the
            // page reappears.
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

                mbInit = true;
            }
        }

        public Grid GridMain()
        {
            Assembly assem = GetType().GetTypeInfo().Assembly;
            // Five star columns in a 1:1:5:3:1 ratio make 11 parts. The entry column gets 5/11,
            // the get-code column 3/11, and columns 0 and 4 act as margins.
            double[] columns = { 1, 1, 5, 3, 1 };
            Grid mainGrid = new Grid
            {
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };

            for (int i = 0; i < columns.Length; i++)
            {
                mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(columns[i], GridUnitType.Star) });

            }

            double[] rows = { 0.8, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            // Every row gets one star, so the height is split evenly across rows and the row
            // numbers below work as a vertical grid.
            for (int i = 0; i < rows.Length; i++)
            {
                mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }

            // Used by the background and the two entry backings. The large size requests with
            // Aspect.Fill stretch the image over the whole cell span it is placed in.
            var imagestyle = new Style(typeof(Image))

            {

                Setters = {

                     new Setter {

                   Property =Image.HorizontalOptionsProperty,

                   Value = LayoutOptions.CenterAndExpand},



                     new Setter {

                   Property =Image.VerticalOptionsProperty,

                   Value = LayoutOptions.CenterAndExpand},

                    new Setter {

                   Property =Image.WidthRequestProperty,

                   Value = 1000},



                   new Setter {

                   Property =Image.HeightRequestProperty,

                   Value = 1000},



                   new Setter {

                   Property =Image.AspectProperty,

                   Value = Aspect.Fill},



                }
            };

            var bcg = new Image
            {
                Source = ImageSource.FromResource(mPngPath + "bigimages.Login_background.jpg", assem),
                Style = imagestyle
            };
            // In Children.Add(view, left, right, top, bottom), right and bottom are exclusive, so
            // this fills every column and row. Because it is added first, later views draw on top
            // of it.
            mainGrid.Children.Add(bcg, 0, columns.Length, 0, rows.Length);

            var mylogo = new Image
            {
                Source = ImageSource.FromResource(mPngPath + "bigimages.FMlogo.png", assem),
                Aspect = Aspect.AspectFit
            };
            // The logo's rows 3–6 overlap the welcome label's rows 5–11, and both are centered in
            // their spans.
            mainGrid.Children.Add(mylogo, 0, columns.Length, 3, 7);

            var welcomelabel = new Label
            {
                Text = "Welcome to BRIRATEC",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.White
            };

            mainGrid.Children.Add(welcomelabel, 0, columns.Length, 5, 12);

            inputphone = new Entry
            {
                Placeholder = "请输入您的手机号码",
                Keyboard = Keyboard.Numeric,
                MaxLength = 11,
                HeightRequest = 10,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };

            // The backing spans columns 1–3 on rows 11–12. The phone icon (column 1) and the entry
            // (columns 2–3) are added later on the same rows, so they draw above it.
            mainGrid.Children.Add(new Image
            {
                Source = ImageSource.FromResource(mPngPath + "icon.EntyBack.png", assem),
                Style = imagestyle
            }, 1, 4, 11, 13);

            mainGrid.Children.Add(new Image
            {
                Source = ImageSource.FromResource(mPngPath + "icon.phone.png", assem),
                HeightRequest = 15,
                WidthRequest = 15,
                HorizontalOptions = LayoutOptions.Center
            }, 1, 2, 11, 13);

            mainGrid.Children.Add(inputphone, 2, 4, 11, 13);

            inputphonevecode = new Entry
            {
                Placeholder = "请输入验证码",
                Keyboard = Keyboard.Numeric,
                IsPassword = false,
                MaxLength = 8,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };

            mainGrid.Children.Add(new Image
            {
                Source = ImageSource.FromResource(mPngPath + "icon.EntyBack.png", assem),
                Style = imagestyle
            }, 1, 4, 14, 16);

            mainGrid.Children.Add(new Image
            {
                Source = ImageSource.FromResource(mPngPath + "icon.vecode.png", assem),
                HeightRequest = 15,
                WidthRequest = 15,
                HorizontalOptions = LayoutOptions.Center
            }, 1, 2, 14, 16);

            // The code entry takes only column 2, leaving column 3 of the same rows for the
            // get-code label.
            mainGrid.Children.Add(inputphonevecode, 2, 3, 14, 16);

            Getcodebutton = new Label
            {
                Text = "获取验证码",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                TextDecorations = TextDecorations.Underline
            };
            var getcode = new TapGestureRecognizer();
            // A Label has no Clicked event, so this tap recognizer makes it act as a button.
            getcode.Tapped += (s, e) =>
            {
                GetCodeId();
            };
            Getcodebutton.GestureRecognizers.Add(getcode);
            mainGrid.Children.Add(Getcodebutton, 3, 4, 14, 16);

            Loginphonebutton = new Button
            {
                Text = "登录",
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromHex("#2F9853"),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            mainGrid.Children.Add(Loginphonebutton, 1, 4, 17, 19);

            // Disabled at once to block a second tap while PhoneLoginSub runs. Typing in either
            // entry or toggling the checkbox enables it again.
            Loginphonebutton.Clicked += (sender, args) =>
            {
                Loginphonebutton.IsEnabled = false;
                PhoneLogin();
            };

            checkagreement = new CheckBox
            {
                IsChecked = false,
                Color = Color.White
            };
            mainGrid.Children.Add(checkagreement, 1, 2, 20, 24);
            // Checking or unchecking both enable the login button. Whether the box is ticked is
            // tested only inside PhoneLoginSub and WeixinLogin_Sub.
            checkagreement.CheckedChanged += (sender, args) =>
             {
                 Loginphonebutton.IsEnabled = true;

             };

            var agreement = new Label
            {
                Text = "已阅读并同意《GCYS智能球僮用户协议及隐私条款》",
                TextDecorations = TextDecorations.Underline,
                TextColor = Color.FromHex("#fffdfdfd"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };

            mainGrid.Children.Add(agreement, 2, 4, 20, 24);

            // The quick-login row, its Weixin tap handler and the agreement link's tap handler are
            // added only on Android. On other platforms, tapping the agreement label does nothing.
            if (Device.RuntimePlatform == Device.Android)
            {
                mainGrid.Children.Add(new Label
                {
                    Text = "-----快速登录-----",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                }, 1, 4, 24, 26);

                var wximage = new Image
                {
                    Source = ImageSource.FromResource(mPngPath + "icon.WX.png", assem),
                    Aspect = Aspect.AspectFit
                };
                mainGrid.Children.Add(wximage, 1, 4, 26, 28);

                var bttwx = new TapGestureRecognizer();
                bttwx.Tapped += (s, e) =>
                {
                    WeixinLogin();
                };
                wximage.GestureRecognizers.Add(bttwx);

                var labelagre = new TapGestureRecognizer();
                labelagre.Tapped += (s, e) =>
                {
                    DlgUserAgreement a = new DlgUserAgreement();
                    a.BeginShow();
                };
                agreement.GestureRecognizers.Add(labelagre);
            }

            inputphone.TextChanged += OnEditorTextChanged;
            inputphonevecode.TextChanged += OnEditorTextChanged;

            return mainGrid;
        }

        /// <summary>
        /// Judges only the entry that raised the event: clearing either field disables the login
        /// button and typing in either enables it. Both changes are posted to the main thread.
        /// </summary>
        private void OnEditorTextChanged(object sender, TextChangedEventArgs e)
        {
            string tt = e.NewTextValue;
            if (tt == null || tt == "")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Loginphonebutton.IsEnabled = false;
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Loginphonebutton.IsEnabled = true;
                });
            }
        }

        private void GetCodeId()
        {
            System.Threading.Thread th = new System.Threading.Thread(GetCodeId_Sub);
            th.Start();
        }

        /// <summary>
        /// Runs on a worker thread. If the number fails MyTool.IsHandset or Server_phone returns
        /// false, it shows a toast and returns without starting the countdown.
        /// </summary>
        private void GetCodeId_Sub()
        {
            mNumphone = inputphone.Text;
            if (!MyTool.IsHandset(mNumphone))
            {
                MyTool.ToastLong("手机号输入有误！请重新输入");
                return;
            }
            else
            {
                if (!mPageCanvas.mPageUserBase.Server_phone(mNumphone))
                {
                    MyTool.ToastLong("验证码发送失败，请检查网络状态");
                    return;
                }
                else
                {
                    MyTool.ToastShort("验证码已发送");
                }
                
            }
            // Reached only after Server_phone reported success, so the countdown follows a code
            // actually sent.
            System.Threading.Thread th = new System.Threading.Thread(Time60_to_0);
            th.Start();
        }
        /// <summary>
        /// Disables the get-code label and posts one text update per second from 60 down to 0. That
        /// is 61 updates with 60 sleeps, about 60 seconds in all. At 0 the retry text is shown and
        /// the label is enabled again.
        /// </summary>
        private void Time60_to_0()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Getcodebutton.IsEnabled = false;
            });
            for (int i = 60; i >= 0; i--)
            {
                // Copied per iteration so each posted lambda shows its own second, not the value
                // the loop variable has when the lambda finally runs.
                int numtime = i;
                Device.BeginInvokeOnMainThread(() =>
                {
                    Getcodebutton.Text = numtime.ToString() + "S";
                    if (numtime <= 0)
                    {
                        Getcodebutton.Text = "重新获取验证码";
                        Getcodebutton.IsEnabled = true;
                    }

                });
                // No sleep after the final update at 0, so the thread ends right after posting it.
                if (i > 0)
                    Thread.Sleep(1000);
            }
        }
        void PhoneLogin()
        {
            System.Threading.Thread th = new System.Threading.Thread(PhoneLoginSub);
            th.Start();
            

        }

        void PhoneLoginSub()
        {
            // The agreement check comes first, so nothing is validated or sent until the box is
            // ticked.
            if (!checkagreement.IsChecked) { MyTool.ToastShort("请先勾选同意"); return; }
            var userphone = inputphone.Text;
            var uservecode = inputphonevecode.Text;
            if (!MyTool.IsHandset(userphone))
            {
                MyTool.ToastLong("手机号输入有误！请重新输入");
                return;
            }
            else
            {
                if (mPageCanvas.mPageUserBase.Server_phonever(userphone, uservecode))
                {
                    // Operuse is set before CheckLogin, and the cover page's ToLogin reads this
                    // same flag to decide between showing the login page and entering the app.
                    PageUserBase.Operuse = true;
                    CheckLogin();
                }
                else
                {
                    MyTool.ToastLong("信息填写有误!请重新填写");
                }
            }

        }

        void WeixinLogin()
        {
            System.Threading.Thread th = new System.Threading.Thread(WeixinLogin_Sub);
            th.Start();
        }

        /// <summary>
        /// Starts a Weixin login by sending Register and then Login through MessagingCenter, and
        /// waits for a "LoginSuccess" message that carries a result string.
        /// </summary>
        void WeixinLogin_Sub()
        {
            if (!checkagreement.IsChecked) { MyTool.ToastShort("请先勾选同意"); return; }
            mLoginSuccessResult = "";
            IsGetWX = false;
            MessagingCenter.Send(new object(), PubSubMessage.Register);
            MessagingCenter.Send(new object(), PubSubMessage.Login);

            // Only the first message after IsGetWX was reset is acted on. The server call runs on
            // its own thread, so the messaging callback returns at once.
            MessagingCenter.Subscribe<object, string>(this, "LoginSuccess", (sender, result) =>
            {
                if (IsGetWX == false)
                {
                    mLoginSuccessResult = result;
                    System.Threading.Thread th = new System.Threading.Thread(LoginSuccessResult);
                    th.Start();
                    IsGetWX = true;
                }
            });
        }

        void LoginSuccessResult()
        {
            // CheckLogin runs only when WxtoServer returns a non-null Usersimple; otherwise the
            // user stays on this page.
            PageUserBase.Usersimple = mPageCanvas.mPageUserBase.WxtoServer(mLoginSuccessResult);
            PageUserBase.Operuse = true;
            if (PageUserBase.Usersimple != null)
            {
                CheckLogin();
            }
        }
        /// <summary>
        /// Parses PageUserBase.validitydate and pops this page on the main thread. It then calls
        /// LoginOK with the stored cookie, user info and date, and warns when the date has passed
        /// or is at most 7 whole days away.
        /// </summary>
        void CheckLogin()
        {
            string date = PageUserBase.validitydate;
            var timelast = Convert.ToDateTime(date);
            DateTime mytime = DateTime.Now;
            var chazhi = timelast - mytime;
            // TimeSpan.Days truncates toward zero. For example, 3 days 5 hours left gives 3, and
            // 20 hours left gives 0, which still shows the days-left dialog.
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


        /// <summary>
        /// Requests a fixed web address with a 3000 ms timeout and returns the response's Date
        /// header reformatted as yyyy-MM-dd. If anything fails, it falls back to the device's own
        /// date.
        /// </summary>
        public static string GetNetDateTime()
        {

            WebRequest request = null;
            WebResponse response = null;
            WebHeaderCollection headerCollection = null;
            string datetime = string.Empty;
            try
            {
                request = WebRequest.Create("https://www.baidu.com");
                request.Timeout = 3000;
                request.Credentials = CredentialCache.DefaultCredentials;
                response = request.GetResponse();
                headerCollection = response.Headers;
                // If no Date header is present, datetime stays empty, Convert.ToDateTime throws
                // FormatException, and the catch returns the local date.
                foreach (var h in headerCollection.AllKeys)
                {
                    if (h == "Date")
                    {
                        datetime = headerCollection[h];
                    }
                }
                return Convert.ToDateTime(datetime).ToString("yyyy-MM-dd");
            }
            catch (Exception)
            {
                // The fallback uses the device clock and the current culture's short date pattern,
                // so its format can differ from yyyy-MM-dd.
                return System.DateTime.Now.ToShortDateString().ToString();
            }
            finally
            {
                // Runs after either return value has been computed, aborting the request, closing
                // the response and clearing the headers.
                if (request != null)
                {
                    request.Abort();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (headerCollection != null)
                {
                    headerCollection.Clear();
                }
            }
        }
    }
}
