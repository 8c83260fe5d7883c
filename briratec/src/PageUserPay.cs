/*
 * Shows a green page with a back arrow and a title strip above a grey panel holding a fixed
 * multi-line notice. The layout is built only the first time the page appears. OnAppearing asks
 * GridMain for the grid and wraps it in a centred frame of fixed size. The back arrow pops this
 * page off the navigation stack without animation.
 */
using System;
using System.Reflection;

using Xamarin.Forms;


namespace WelreTix
{
    public class PageUserPay : ContentPage
    {
        /// <summary>
        /// False until the first OnAppearing has built the content, so later appearances, such as
        /// returning to this page, keep the existing view tree instead of rebuilding it.
        /// </summary>
        bool mbInit;

        public PageUserPay()
        {
            // The platform navigation bar is hidden, so the arrow button placed in the grid is the
            // page's own way back.
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            if (mbInit == false)
            {
                Grid gridMain = GridMain();

                // The width is fixed at 1080 and the height comes from Global.biasY. The frame is
                // centred rather than stretched to fill the screen.
                Frame frameMain = new Frame
                {
                    WidthRequest = 1080,
                    HeightRequest = Global.biasY,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = 0,
                    Content = gridMain
                };

                Content = frameMain;

                // Set only after Content is assigned, so the layout is built exactly once.
                mbInit = true;
            }
        }


        /// <summary>
        /// Builds a 3 by 3 star-sized grid with no spacing, so the star weights alone decide each
        /// cell's share of the frame.
        /// </summary>
        Grid GridMain()
        {
            Grid gridMain = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };

            // Column weights total 8 stars, so in the 1080-wide frame the columns get 135, 810 and
            // 135.
            foreach (double width in new double[] { 1,6,1 })
                gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });


            // Row weights total 15.8 stars: a thin top row, the header row, and a body row with
            // 14/15.8 of the height.
            foreach (double height in new double[] { 0.8, 1, 14 })
                gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(height, GridUnitType.Star) });


            Style labelBtnStyle = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85) },
                    new Setter { Property = Label.WidthRequestProperty, Value = 260 },
                    new Setter { Property = Label.HeightRequestProperty, Value = 37 },
                    new Setter { Property = Label.TextColorProperty, Value = Color.White },
                    new Setter { Property = Label.FontSizeProperty, Value = 24 },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },
                }
            };

            // The four numbers are left, right, top and bottom, so the title spans all three
            // columns of row 1.
            gridMain.Children.Add(new Label
            {
                Style = labelBtnStyle,
                Text= "限时免费",
                BackgroundColor = Color.FromRgb(46, 153, 85),
            },0, 3, 1,2);

             // Embedded resources are looked up in this assembly by their full resource name.
             var asm = typeof(PageUserPay).GetTypeInfo().Assembly;
            var btnBack = new ImageButton
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.main.arrow.png", asm)
            };
            // Placed in column 0 of row 1, over the left end of the title label.
            gridMain.Children.Add(btnBack, 0, 1);
            btnBack.Clicked += (sender, args) =>
            {
                // Navigation runs on the UI thread, and any exception from PopAsync is caught and
                // discarded, so the page simply stays.
                Device.BeginInvokeOnMainThread(async () => {
                    try
                    {
                        await Navigation.PopAsync(false);
                    }
                    catch (Exception)
                    {
                    }
                });
            };
 
            // The notice is joined from fixed lines, and each "\n" starts a new line in the label.
            string payIntro = "尊敬的各位用户:\n" +
                "大家好！\n" +
                "即日起，所有新下载 青松球会 GCYS智能球僮 的用户，将可使用所有球场的免费权益，使用有效期至2022年8月1日。\n" +
                "所有老用户原有的免费权益不变，使用有效期自动延长至2022年8月1日。\n";
            payIntro += "在此声明，我司保留随时调整收费政策的权利，欢迎各位球友在免费期内下载体验。\n";
            payIntro += "青松球会团队\n"+
                        "2022年6月1日\n";

            var labelIntro = new Label
            {
                Margin = new Thickness(0, 0),
                Padding = new Thickness(20, 20),
                BackgroundColor = Color.FromRgb(230,230,230),
                Text= @payIntro,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
            };
            // The notice spans all three columns of row 2, the tallest row.
            gridMain.Children.Add(labelIntro, 0, 3, 2, 3);

            return gridMain;
        }


    }
}
