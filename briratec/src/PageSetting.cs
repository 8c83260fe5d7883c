/*
 * Settings page whose layout is built once, on first appearance, as a grid of tappable rows under
 * a green title band. Each row pushes another page, opens a dialog, broadcasts a share request or
 * signs out. Going back and signing out both pop this navigation stack to root and then ask
 * mPageCanvas to switch screens, so whoever creates the page must assign mPageCanvas before any
 * tap. Sign-out also clears the stored user and resets the shared PageUserBase.userInfos.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;
using System.Net.Http;

namespace WelreTix
{
    public class PageSetting : ContentPage
    {
        string mPngPath = "briratec.U_images.";

        public PageCanvas mPageCanvas;
        public PageUserBase mPageUserBase;
        public string mHeadimgurl;
        public string mNameUser;
        public string mPhonenum;
        public LocalUserInfos mUserInfo;
        /// <summary>
        /// Set after the first OnAppearing builds the content, so later appearances, such as
        /// returning from a pushed page, keep the same layout instead of rebuilding it.
        /// </summary>
        bool mbInit;
        public PageSetting()
        {
            // The page draws its own title band and back button, so the system navigation bar is
            // hidden.
            NavigationPage.SetHasNavigationBar(this, false);
        }
        protected override void OnAppearing()
        {
            if (!mbInit)
            {
                Grid g = GridMain();
                // A fixed 1080 by 2500 size request, centered, with zero padding so the grid fills
                // the frame edge to edge.
                var fm = new Frame
                {
                    WidthRequest = 1080,
                    HeightRequest = 2500,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = 0,
                    Content = g
                };
                this.Content = fm;

                mbInit = true;
            }
        }
        private Grid GridMain()
        {
            var gv = new Grid
            {
                BackgroundColor = Color.FromRgb(245, 245, 255),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };
            // Star sizes: the three columns split the width 1:6:1. Of the 11 rows, the top band
            // gets a 0.8 share, the title 1 and each menu row 1.5; rows that no menu item fills
            // stay as empty pale space.
            double[] arrCol = { 1, 6, 1 };
            double[] arrRow = { 0.8, 1, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1 };

            for (int i = 0; i < arrCol.Length; i++)
            {
                var col = new ColumnDefinition() { Width = new GridLength(arrCol[i], GridUnitType.Star) };
                gv.ColumnDefinitions.Add(col);//添加列
            }
            for (int i = 0; i < arrRow.Length; i++)
            {
                var row = new RowDefinition() { Height = new GridLength(arrRow[i], GridUnitType.Star) };
                gv.RowDefinitions.Add(row);//添加行
            }
            int colMax = arrCol.Length;
            double labelFontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            var gs = new Style(typeof(Label))
            {
                Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = Color.White },
                        new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb(46,153,85) },
                        new Setter { Property = Label.FontSizeProperty, Value = labelFontSize },
                        new Setter { Property = Label.HorizontalTextAlignmentProperty,Value = TextAlignment.Center},
                        new Setter { Property = Label.VerticalTextAlignmentProperty,Value = TextAlignment.Center},

                         }
            };
            Label lb;
            lb = new Label() { Style = gs, Text = "" };
            // Row 0 is an empty green strip and row 1 holds the title; both span all colMax
            // columns.
            gv.Children.Add(lb, 0, colMax, 0, 1);

            lb = new Label() { Style = gs, Text = "设置" };
            gv.Children.Add(lb, 0, colMax, 1, 2);

            var assembly = GetType().GetTypeInfo().Assembly;

            var btnReturn = new ImageButton() { BackgroundColor = Color.FromRgb(46,153,85), Margin = new Thickness(5), WidthRequest = 40, HeightRequest = 40, Source = ImageSource.FromResource("briratec.Media.main.arrow.png", assembly) };
            // Placed in column 0 of the title row after the title label, so it is drawn over the
            // left end of that label.
            gv.Children.Add(btnReturn, 0, 1);
            btnReturn.Clicked += (sender, args) =>
            {
                // The pop is only scheduled on the main thread, and any navigation exception is
                // swallowed. ToPageUserCenter below runs without waiting for the pop to finish.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Navigation.PopToRootAsync(false);
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
                });
                mPageCanvas.ToPageUserCenter();
            };

            // Menu row style: the horizontal margin insets each white row from the grid edges, and
            // the 3-unit vertical margin lets the pale background show as a divider between rows.
            var gsb = new Style(typeof(Label))
            {
                Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                        new Setter { Property = Label.FontSizeProperty, Value = labelFontSize },
                        new Setter { Property = Label.BackgroundColorProperty, Value = Color.White },
                        new Setter { Property = Label.PaddingProperty,Value = new Thickness(20, 0) },
                        new Setter { Property = Label.MarginProperty,Value = new Thickness(20, 3) },
                        new Setter { Property = Label.HorizontalTextAlignmentProperty,Value = TextAlignment.Start},
                        new Setter { Property = Label.VerticalTextAlignmentProperty,Value = TextAlignment.Center},

                         }
            };
            // Next free row index; each menu item takes that row and then increments it. Traced:
            // update 2, notice 3, help 4, about 5, then share 6 and sign-out 7 on Android, or
            // sign-out 6 elsewhere.
            int rowAdd = 2;

            Label lbUpdate = new Label() { Style = gsb, Text = "软件更新" };
            // On iOS the row is captioned as the software version instead of the software update,
            // but tapping it still opens PageDownApk.
            if (Device.RuntimePlatform == "iOS")
            {
                lbUpdate.Text = "软件版本";
            }
            var tapGestureRecognizerUpdate = new TapGestureRecognizer();
            tapGestureRecognizerUpdate.Tapped += (s, e) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        PageDownApk page = new PageDownApk();
                        // The pushed page receives the same mPageCanvas reference as this page.
                        page.mPageCanvas = mPageCanvas;
                        await Navigation.PushAsync(page, false);
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
                });
            };
            lbUpdate.GestureRecognizers.Add(tapGestureRecognizerUpdate);
            gv.Children.Add(lbUpdate, 0, colMax, rowAdd, rowAdd + 1);
            rowAdd++;


            Label lbNotice = new Label() { Style = gsb, Text = "通知中心" };
            var tapGestureRecognizerNotice = new TapGestureRecognizer();
            tapGestureRecognizerNotice.Tapped += (s, e) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        PageMessage page = new PageMessage();
                        page.mPageCanvas = mPageCanvas;
                        await Navigation.PushAsync(page, false);
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
                });
            };
            lbNotice.GestureRecognizers.Add(tapGestureRecognizerNotice);
            gv.Children.Add(lbNotice, 0, colMax, rowAdd, rowAdd + 1);
            rowAdd++;


            Label lbHelp = new Label() { Style = gsb, Text = "系统帮助" };
            var tapGestureRecognizerHelp = new TapGestureRecognizer();
            tapGestureRecognizerHelp.Tapped += (s, e) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        DlgUserHelp page = new DlgUserHelp();
                        page.BeginShow();
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
                });
            };
            lbHelp.GestureRecognizers.Add(tapGestureRecognizerHelp);
            gv.Children.Add(lbHelp, 0, colMax, rowAdd, rowAdd + 1);
            rowAdd++;


            Label lbAbout = new Label() { Style = gsb, Text = "关于我们" };
            var tapGestureRecognizerAbout = new TapGestureRecognizer();
            tapGestureRecognizerAbout.Tapped += (s, e) =>
            {
                // Unlike the other rows, this handler shows the dialog directly, without
                // marshalling to the main thread or catching exceptions.
                DlgUserAboutus page = new DlgUserAboutus();
                page.BeginShow();
            };
            lbAbout.GestureRecognizers.Add(tapGestureRecognizerAbout);
            gv.Children.Add(lbAbout, 0, colMax, rowAdd, rowAdd + 1);
            rowAdd++;

            // The share row exists only on Android; on other platforms sign-out moves up one row.
            if (Device.RuntimePlatform == "Android")
            {
                Label lbShare = new Label() { Style = gsb, Text = "软件分享" };
                var tapGestureRecognizerShare = new TapGestureRecognizer();
                tapGestureRecognizerShare.Tapped += (s, e) =>
                {
                    this.ShareToFriend();
                };
                lbShare.GestureRecognizers.Add(tapGestureRecognizerShare);
                gv.Children.Add(lbShare, 0, colMax, rowAdd, rowAdd + 1);
                rowAdd++;
            }

             

            Label lbSignout = new Label() { Style = gsb, Text = "退出登录" };
            var tapGestureRecognizer1 = new TapGestureRecognizer();
            tapGestureRecognizer1.Tapped += (s, e) =>
            {
                signout();
            };
            lbSignout.GestureRecognizers.Add(tapGestureRecognizer1);
            // Sign-out takes the last used row; rowAdd is not incremented afterwards because
            // nothing follows.
            gv.Children.Add(lbSignout, 0, colMax, rowAdd, rowAdd + 1);

            return gv;
        }
        /// <summary>
        /// Steps in order: schedule the pop to root, then clear stored login data through the
        /// canvas's PageUserBase (not this page's mPageUserBase field). Next, show a toast and
        /// replace the static userInfos with an empty LocalUserInfos. Last, switch to the login
        /// page; this switch does not wait for the scheduled pop.
        /// </summary>
        public void signout()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await Navigation.PopToRootAsync(false);
                }
                catch (Exception ex)
                {
                    ;
                }
            });
            mPageCanvas.mPageUserBase.LocalDropInfos();
            MyTool.ToastShort("已退出登录");
            PageUserBase.userInfos = new LocalUserInfos();
            mPageCanvas.ToPageLogin();
        }
        void ShareToFriend()
        {            
            try
            {
                // Register is sent before ShareToFriend, each with a fresh throwaway object as
                // sender, so subscribers can match only on the message name.
                MessagingCenter.Send<object>(new object(), PubSubMessage.Register);
                MessagingCenter.Send<object>(new object(), PubSubMessage.ShareToFriend);
            }
            catch
            {
                // Any exception raised while sending becomes a long toast asking the user to check
                // their login type and network connection.
                MyTool.ToastLong("分享失败,请检查是否为微信登录,且网络连接通畅。");
            }
        }
    }
}
