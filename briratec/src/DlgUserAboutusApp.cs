/*
 * Shows a scrollable product-introduction popup. BeginShow builds the content once, guarded by
 * mbInit, then pushes the page onto the Rg.Plugins.Popup stack on the UI thread; the back icon's
 * tap handler calls Return to pop it. User_agreement lays out a Grid of six star-weighted columns
 * and titleGridhh equal rows. A green header holds the title and back icon, and a ScrollView below
 * carries one long label.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Reflection;
using Xamarin.Forms;

namespace WelreTix
{
    public class DlgUserAboutusApp : PopupPage
    {
        /// <summary>
        /// Row count for the outer grid; the ScrollView's bottom bound uses the same value, so it
        /// always reaches the last row.
        /// </summary>
        private int titleGridhh = 15;
        /// <summary>
        /// Prefix of embedded resource names in this class's own assembly; the image file name is
        /// appended to it.
        /// </summary>
        private string mPngPath = "briratec.U_images.";
        /// <summary>
        /// Guards the one-time build in BeginShow; later calls only push the already built page.
        /// </summary>
        bool mbInit = false;

        public void BeginShow()
        {
            if (!mbInit)
            {
                // Lets a tap outside the popup content dismiss it as well as the back icon.
                this.CloseWhenBackgroundIsClicked = true;

                var view = User_agreement();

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

            // Queued to the UI thread so the caller may be on any thread; the push is not awaited
            // and runs without animation.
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
        public Grid User_agreement()
        {
            Assembly assembly = this.GetType().GetTypeInfo().Assembly;
            // Column weights 1,1,9,9,1,1 give 22 shares: the outer columns are thin margins and
            // the middle pair takes 18/22 of the width.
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
          
            for (int h = 0; h < titleGridhh; h++)
            {
                mGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }
            mGrid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("2D9955")
            }, 0, Marginnum.Length, 0, 1);
           
            // Large named size, shared by the header style and the body text.
            double mfont = Device.GetNamedSize(NamedSize.Large, typeof(Label));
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
            mGrid.Children.Add(new Label()
            {
                Text = "GCYS智能球僮简介",
                Style = mstyle,
            }, 0, Marginnum.Length, 0, 1);
            var mgoback = new Image()
            {
                Source = ImageSource.FromResource(mPngPath + "icon.goback.png", assembly),
                Aspect = Aspect.AspectFit
            };
            // Back icon is added after the full-width title, so it is drawn above it in columns 0
            // and 1 of the header row.
            mGrid.Children.Add(mgoback, 0, 2, 0, 1);
            var mTapGestureRecognizer = new TapGestureRecognizer();
            mTapGestureRecognizer.Tapped += (s, e) => {
                Return();
            };
            mgoback.GestureRecognizers.Add(mTapGestureRecognizer);

            Grid mUserAgreement = new Grid()
            {
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };
            // The text opens with a line break, leaving a blank line above the first heading.
            mUserAgreement.Children.Add(new Label
            {
                FontSize = mfont,
                TextColor = Color.Black,
                Text = "\n示例公司GCYS智能球僮简介\n更新日期：2022 年 3 月31日\n\n权威认证\n2020年12月26日，GCYS通过世界高尔夫最权威机构The R&A审核认定: GCYS符合高尔夫规则，可用于比赛。认定参考编号: ES2020-0477\n\n产品特点\n1.GCYS智能球僮可直接给出码点到洞杯的准确距离(误差1码)。\n2.GCYS智能球僮在卫星信号严重干扰甚至无卫星信号时，仍能提供球道码点到洞杯准确距离(误差1码)。\n3.GCYS智能球僮可提供详尽球道图，包括球场构造，沙坑，水障碍等信息。\n4.GCYS智能球僮可提供球道测量，包括落球区球道宽度，到沙坑距离，过沙坑距离，到水障碍距离，过水障碍距离等。\n"
            });
            // Nested as Label, Grid, StackLayout, ScrollView; the ScrollView fills its cell and
            // scrolls the text when it runs taller than the body area.
            ScrollView msv =  new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, Content = new StackLayout { Children = { mUserAgreement } } };
            // Body area spans columns 1 to 4 and rows 1 to titleGridhh−1, so with 15 rows it fills
            // rows 1–14 between the side margins.
            mGrid.Children.Add(msv, 1, Marginnum.Length - 1, 1, titleGridhh);
            return mGrid;
        }

        //返回
        void Return()
        {
            // Pops the topmost popup on the UI thread without animation; that is this page when it
            // was the last one pushed.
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
