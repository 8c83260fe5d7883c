/*
 * Shows a customer-service popup. BeginShow builds the content once and pushes the page onto the
 * Rg.Plugins.Popup stack, and a tap on the back icon calls Return, which pops the top popup.
 * User_CustomerService lays everything out on one Grid of six star-weighted columns and fifteen
 * equal rows: a green header row, a contact message, two side-by-side images and a closing note.
 * The mbInit flag is the only state kept between calls, so later BeginShow calls reuse the layout
 * already built.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Reflection;
using Xamarin.Forms;

namespace WelreTix
{
    public class DlgUserAboutus2 : PopupPage
    {
        /// <summary>
        /// Set once the content has been built, so repeated BeginShow calls skip rebuilding and
        /// only push the page again.
        /// </summary>
        bool mbInit = false;

        public void BeginShow()
        {
            if (!mbInit)
            {
                // Lets a tap outside the popup content dismiss it, in addition to the back icon.
                this.CloseWhenBackgroundIsClicked = true;

                var view = User_CustomerService();

                var frame = new Frame()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                    Content = view
                };

                Content = frame;
                mbInit = true;
            }

            // The push is queued to the UI thread, so BeginShow may be called from any thread and
            // returns before the page appears; the push is not awaited and runs without animation.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception exp)
                {


                }
            });
        }
        /// <summary>
        /// Builds the whole page as one Grid; children are placed with Add(view, left, right, top,
        /// bottom), where right and bottom are exclusive bounds.
        /// </summary>
        public Grid User_CustomerService()
        {
            Assembly assembly = this.GetType().GetTypeInfo().Assembly;
            // Star weights for six columns, 22 shares in total: the outer columns take 1/22 each
            // and the middle pair 9/22 each, so columns 0–2 and 3–5 each cover exactly half the
            // width.
            double[] Marginnum = new double[6] { 1, 1, 9, 9, 1, 1 };
            Grid mGrid = new Grid()
            {
                BackgroundColor = Color.FromHex("F5F5F5"),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            for (int w = 0; w < Marginnum.Length; w++)
            {
                mGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Marginnum[w], GridUnitType.Star) });
            }
            // Fifteen equal rows; row 0 is the header and rows 1 to 14 hold the body.
            int Rowdown = 15;
            for (int h = 0; h < Rowdown; h++)
            {
                mGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }
            // Green header bar spanning all six columns of row 0.
            mGrid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("2D9955")
            }, 0, Marginnum.Length, 0, 1);
            string mPngPath = "briratec.U_images.";
            var mgoback = new Image()
            {
                Source = ImageSource.FromResource(mPngPath + "icon.goback.png", assembly),
                Aspect = Aspect.AspectFit
            };
            // Back icon over columns 0 and 1, that is 2/22 of the width, at the left end of the
            // header.
            mGrid.Children.Add(mgoback, 0, 2, 0, 1);
            double mfont = Device.GetNamedSize(NamedSize.Title, typeof(Label));
            // Header style shared by the title: white text in the Title named size, centred both
            // ways in its cell.
            Style mstyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter {
                        Property = Label.FontSizeProperty,
                        Value = mfont,
                    },
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.White,
                    },
                    new Setter
                    {
                        Property = View.VerticalOptionsProperty,
                        Value = LayoutOptions.CenterAndExpand,
                    },
                    new Setter
                    {
                        Property = View.HorizontalOptionsProperty,
                        Value = LayoutOptions.CenterAndExpand,
                    },
                }
            };
            var mTapGestureRecognizer = new TapGestureRecognizer();
            // Tapping the back icon closes the popup through Return.
            mTapGestureRecognizer.Tapped += (s, e) => {
                //点击返回
                Return();
            };
            mgoback.GestureRecognizers.Add(mTapGestureRecognizer);
            // Title label added after the icon, so it is drawn above it across the whole header
            // row.
            mGrid.Children.Add(new Label()
            {
                Text = "官方客服",
                Style = mstyle,
            }, 0, Marginnum.Length, 0, 1);
            // Light background covering rows 1 to 14 (the bottom bound 15 is exclusive), drawn
            // under the body views added after it.
            mGrid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("#F3F7FD")
            }, 0, Marginnum.Length, 1, Rowdown);
            mGrid.Children.Add(new Label
            {
                FontSize = mfont,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("#333333"),
                Text = "示例公司客服"
            }, 0, Marginnum.Length, 1, 3);
            // Contact message confined to columns 1 to 4, leaving the thin outer columns as side
            // margins, across rows 3 and 4.
            mGrid.Children.Add(new Label
            {
                FontSize = mfont,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Text = "如有问题咨询，请拨打客服电话 13000000000，或扫描客服二维码留言。",
                TextColor = Color.FromHex("#666666"),
            }, 1, Marginnum.Length - 1, 3, 5);
            // Left image over columns 0–2 and rows 6–9; together with the right image over columns
            // 3–5 the two split the width evenly.
            mGrid.Children.Add(new Image()
            {
                Source = ImageSource.FromResource(mPngPath + "companyImage.KF1.png", assembly),
                Margin = new Thickness(10),
                Aspect = Aspect.AspectFill
            }, 0, 3, 6, 10);
            mGrid.Children.Add(new Image()
            {
                Source = ImageSource.FromResource(mPngPath + "companyImage.KF2.png", assembly),
                Margin = new Thickness(10),
                Aspect = Aspect.AspectFill
            }, 3, 6, 6, 10);
            // Closing note in columns 1 to 4 from row 8 down to the last row, sharing rows 8 and 9
            // with the images.
            mGrid.Children.Add(new Label
            {
                FontSize = mfont,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("#666666"),
                Text = "由于节假日客服比较繁忙，我们会在第一时间回复您。造成不便，敬请谅解，多谢您的配合！"
            }, 1, Marginnum.Length - 1, 8, 15);
            return mGrid;
        }
        //返回
        void Return()
        {
            // Queued to the UI thread; PopAsync removes the topmost popup, which is this page when
            // it was the last one pushed.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                }
                catch (Exception exp)
                {


                }
            });
        }
    }
}
