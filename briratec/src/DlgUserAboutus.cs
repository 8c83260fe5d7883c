/*
 * Shows a full-size popup with a green header holding a back image and a centred title, then a
 * logo with a caption, then four tappable list rows. BeginShow builds the layout through
 * User_aboutus on its first call only and wraps it in a Frame. On every call it posts a push of
 * the page onto the popup stack. AboutList builds each list row. Tapping a row creates a new popup
 * instance and calls its BeginShow. Tapping the back image calls Return, which pops the topmost
 * popup without animation. Tapping outside the content also closes the page.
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
    public class DlgUserAboutus : Rg.Plugins.Popup.Pages.PopupPage
    {
        bool mbInit = false;
        /// <summary>
        /// The layout is built only while mbInit is false, but the push below runs on every call,
        /// so each call pushes this same instance again.
        /// </summary>
        public void BeginShow()
        {
            if (!mbInit)
            {
                // 使在activity 被创建的时候用animate（false)这个值。以避免动画闪烁的现象的发生         
                this.CloseWhenBackgroundIsClicked = true;
                var grid = User_aboutus();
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
            // Posted to the main thread and not awaited, with animation off. Exceptions thrown
            // while starting the push are caught and dropped.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception e)
                {

                }
            });
        }

        //关于我们
        public Grid User_aboutus( )
        {

            // Embedded resource names are the mPngPath prefix followed by a file name, e.g.
            // "briratec.U_images." + "icon.goback.png" gives "briratec.U_images.icon.goback.png".
            var assm = GetType().GetTypeInfo().Assembly;
            // Column weights 1,1,9,9,1,1 sum to 22, so each outer column is 1/22 of the width. Row
            // weights sum to 15.5. The 1.5-weight rows at indexes 6, 8, 10 and 12 hold the list
            // rows, and the 0.5-weight rows 7, 9 and 11 between them are left empty as gaps.
            double[] x = { 1, 1, 9, 9, 1, 1 };
            double[] y = { 1, 1, 1, 1, 1, 1, 1.5, 0.5, 1.5, 0.5, 1.5, 0.5,1.5,1,1};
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
            for (int i = 0; i < y.Length; ++i)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(y[i], GridUnitType.Star) });

            // Green header background across all six columns of row 0. It is added first, so the
            // back image and title draw above it.
            grid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("2D9955"),
                
            },0, x.Length, 0, 1);

            //返回
            Image ReturnImage = new Image
            {
                Source = ImageSource.FromResource(mPngPath+"icon.goback.png", assm),
                Aspect = Aspect.AspectFit
            };
            // Takes columns 0 and 1 of the header row, which is 2 of the 22 width units.
            grid.Children.Add(ReturnImage, 0, 2, 0, 1);

            var singleTapGestureRecognizer = new TapGestureRecognizer();
            singleTapGestureRecognizer.Tapped += (s, e) =>
            {
                Return();
            };
            ReturnImage.GestureRecognizers.Add(singleTapGestureRecognizer);

            // Spans the whole header row and is added after the back image, so it draws above it.
            // Its centre-and-expand options size it to its text in the middle of the row. It reads
            // the m_StlytitleLabel field, which is already set because field initializers run
            // before any method.
            grid.Children.Add(new Label {Text="关于我们",  Style = m_StlytitleLabel},0,x.Length,0,1);


            // Light background for rows 1 to 14, since the bottom bound 15 is exclusive. It draws
            // under everything added after it.
            grid.Children.Add(new BoxView()
            {
                BackgroundColor = Color.FromHex("#F3F7FD"),

            }, 0, x.Length,1,15);



            // The logo spans inner columns 1 to 4 over rows 2 and 3, and the caption below it sits
            // in row 4.
            grid.Children.Add(new Image {  Source = ImageSource.FromResource(mPngPath + "icon.AboutusFM.png", assm),Aspect = Aspect.AspectFit }, 1, x.Length - 1, 2, 4);
            grid.Children.Add(new Label
            {
                Text = "GCYS智能球僮",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,

                FontFamily = "Medium",
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                TextColor = Color.Black

            }, 1, x.Length - 1, 4,5);
            // Each call returns a separate row grid. The tap recognizers are attached to a whole
            // row, so a tap anywhere on it, text or arrow, fires.
            var AbouusList = AboutList("GCYS智能球僮简介");
            var OffAcocounts = AboutList("官方公众号");
            var CustomerServce = AboutList("官方客服");
            var UseAgment = AboutList("用户协议及隐私条款");
            var singleTapGestureRecognizerAbout = new TapGestureRecognizer();
            singleTapGestureRecognizerAbout.Tapped += (s, e) =>
            {
                // A new popup instance is created on every tap, so no state carries over between
                // taps.
                var del = new DlgUserAboutusApp();
                del.BeginShow();
            };
            AbouusList.GestureRecognizers.Add(singleTapGestureRecognizerAbout);
            grid.Children.Add(AbouusList, 1, x.Length-1, 6, 7);

            var singleTapGestureRecognizerAccounts = new TapGestureRecognizer();
            singleTapGestureRecognizerAccounts.Tapped += (s, e) =>
            {
                // Opens the page from DlgUserAboutus1, whose BeginShow pushes it above this one.
                // Its back image pops it again, which returns to this page.
                var del = new DlgUserAboutus1();
                del.BeginShow();
            };
            OffAcocounts.GestureRecognizers.Add(singleTapGestureRecognizerAccounts);
            grid.Children.Add(OffAcocounts, 1, x.Length - 1, 8, 9);

            var singleTapGestureRecognizerCustomer = new TapGestureRecognizer();
            singleTapGestureRecognizerCustomer.Tapped += (s, e) =>
            {
                var del = new DlgUserAboutus2();
                del.BeginShow();
            };
            CustomerServce.GestureRecognizers.Add(singleTapGestureRecognizerCustomer);
            grid.Children.Add(CustomerServce, 1, x.Length - 1, 10, 11);

            var singleTapGestureAgment = new TapGestureRecognizer();
            singleTapGestureAgment.Tapped += (s, e) =>
            {
                var del = new DlgUserAgreement();
                del.BeginShow();
            };
            UseAgment.GestureRecognizers.Add(singleTapGestureAgment);
            grid.Children.Add(UseAgment, 1, x.Length - 1, 12, 13);

            return grid;
        }

        /// <summary>
        /// Header title style. The named Title font size is resolved once per instance, when the
        /// page object is created.
        /// </summary>
        Style m_StlytitleLabel=new Style(typeof(Label))
                {
                    Setters = {
                    new Setter {Property = Label.FontFamilyProperty,Value = "Regular"},
                    new Setter {Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Title,typeof(Label))},
                    new Setter { Property = Label.TextColorProperty, Value = Color.White },
                    new Setter {Property = Label.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                    new Setter {Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand},
                }
                };
        

        /// <summary>
        /// Prefix shared by every image name in this class. File names are appended to it directly,
        /// so it has to end with a dot.
        /// </summary>
        string mPngPath = "briratec.U_images.";

        //关于我们列表
        public Grid AboutList(string str)
        {
            var assm = GetType().GetTypeInfo().Assembly;
            Grid MainGrid = new Grid
            {
                BackgroundColor = Color.FromHex("#F3F7FD"),
                Margin = new Thickness(0,0),
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = 0,
               
            };
            int[] x = { 15,1};
            for (int i = 0; i < x.Length; i++)
            {
                MainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(x[i], GridUnitType.Star) });
            }
            // White box behind both columns, drawn first so the label and image sit on top of it.
            MainGrid.Children.Add(new BoxView()
            {
                BackgroundColor =Color.White
            }, 0, 2, 0, 1);
            // The three leading spaces indent the text from the row's left edge.
            MainGrid.Children.Add(new Label 
                { Text="   "+str,
 
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor =Color.White,
                FontFamily= "Regular",
                TextColor =Color.FromHex("#333333")
            }, 0, 1, 0, 1);

            MainGrid.Children.Add(new Image
            {
                 BackgroundColor = Color.White,
                Source = ImageSource.FromResource(mPngPath + "icon.Path.png", assm)        
            }, 1, 2, 0, 1);

            return MainGrid;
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
