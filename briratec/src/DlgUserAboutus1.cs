/*
 * Shows a full-size popup with a green header holding a back image and a title, two lines of text
 * and a large image below them. BeginShow builds the layout through User_WeChataccounts only on
 * its first call and wraps it in a Frame. On every call it posts a push of the page onto the popup
 * stack. Tapping the back image calls Return, which pops the topmost popup without animation, and
 * tapping outside the content also closes the page.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reflection;

namespace WelreTix
{
    public class DlgUserAboutus1 : Rg.Plugins.Popup.Pages.PopupPage
    {
        bool mbInit = false;
        /// <summary>
        /// The layout is built only while mbInit is false, but the push runs on every call, from
        /// the main thread, without animation and without awaiting. Exceptions thrown while
        /// starting the push are caught and dropped.
        /// </summary>
        public void BeginShow()
        {
            if (!mbInit)
            {
                // 使在activity 被创建的时候用animate（false)这个值。以避免动画闪烁的现象的发生         
                this.CloseWhenBackgroundIsClicked = true;
                var grid = User_WeChataccounts();
                Frame frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                    Content = grid,
                };
                this.Content = frame;
                mbInit = true;
              
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false );
                }
                catch (Exception e)
                {

                }
            });
        }

        //官方公众号
        public Grid User_WeChataccounts()
        {

            var assm = GetType().GetTypeInfo().Assembly;
            // Six columns weighted 1,1,9,9,1,1 (22 in all) and 15 rows of equal weight. RowSpacing
            // is 0, so each row gets exactly 1/15 of the height.
            double[] x = { 1, 1, 9, 9, 1, 1 };
            int y = 15;
            Grid grid = new Grid
            {
                BackgroundColor = Color.FromHex("F5F5F5"),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill

            };
            for (int i = 0; i < x.Length; ++i)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(x[i], GridUnitType.Star) });
            for (int i = 0; i < y; ++i)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            grid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("2D9955"),

            }, 0, x.Length, 0, 1);

            //返回
            string mPngPath = "briratec.U_images.";
            Image ReturnImage = new Image
            {
                Source = ImageSource.FromResource(mPngPath + "icon.goback.png", assm),
                Aspect = Aspect.AspectFit
            };
            grid.Children.Add(ReturnImage, 0, 2, 0, 1);

            var singleTapGestureRecognizer = new TapGestureRecognizer();
            singleTapGestureRecognizer.Tapped += (s, e) =>
            {
                Return();
            };
            ReturnImage.GestureRecognizers.Add(singleTapGestureRecognizer);

            // Read once and used by the header style and both text labels, so all three share one
            // font size.
            double mdeviceTitle = Device.GetNamedSize(NamedSize.Title, typeof(Label));
            // Built each time User_WeChataccounts runs, which happens once per instance because
            // BeginShow guards it.
            Style myTitleStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter {Property = Label.FontSizeProperty, Value =mdeviceTitle},
                    new Setter { Property = Label.TextColorProperty, Value = Color.White },
                    new Setter {Property = Label.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                    new Setter {Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                }
            };
            grid.Children.Add(new Label { Text = " 官方公众号", Style= myTitleStyle }, 0, x.Length, 0, 1);


            // Background for rows 1 to y - 1, that is 1 to 14, drawn under the labels and the
            // image added after it.
            grid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("#F3F7FD"),

            }, 0, x.Length,1,y);

          

            // The two labels take rows 1–2 and 3–4 across inner columns 1 to 4, and row 5 stays
            // empty. The image after them fills all six columns of rows 6 to 9, leaving rows 10 to
            // 14 with only the background.
            grid.Children.Add(new Label { 
                FontSize = mdeviceTitle,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("#333333"),
                FontFamily= "Large",
                Text=" 关注公众号“星河影业”"
                
            }, 1, x.Length - 1, 1, 3);
           

            grid.Children.Add(new Label { 
                FontSize = mdeviceTitle,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
               Text = " 关注公众号，了解行业咨讯，重要信息微信提醒。",
                TextColor = Color.FromHex("#666666"),
                FontFamily = "Large",
            }, 1, x.Length - 1, 3, 5);

            //公众号图片
            grid.Children.Add(new Image { Source = ImageSource.FromResource(mPngPath + "companyImage.GZH.png", assm), Aspect = Aspect.AspectFit }, 0, x.Length, 6, 10);


            return grid;
        }
        /// <summary>
        /// Pops the topmost popup without animation on the main thread and does not wait for it.
        /// Exceptions thrown while starting the pop are caught and dropped.
        /// </summary>
        void Return()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                }
                catch (Exception e)
                {

                }
            });
        }
    }
}
