/*
 * Builds and shows a popup page whose grid has a title bar and a close button in its top row.
 * BeginShow is the entry point. On its first call it builds the grid through GridSelectHole, which
 * runs InitStyle first. It then wraps the grid in a rounded Frame, makes that the page content and
 * posts a push of the page onto the popup stack to the main thread. The mbInit flag makes every
 * later call do nothing, so one instance is built and pushed at most once. Tapping the close
 * button pops the topmost popup without animation.
 */
using System;

using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Extensions;
using System.Reflection;

namespace WelreTix
{
    /// <summary>
    /// Derives from the popup library's page type, so it is shown through PopupNavigation rather
    /// than through normal page navigation.
    /// </summary>
    public class BuyOneArea : Rg.Plugins.Popup.Pages.PopupPage
    {
        public PageCanvas mPageCanvas;

        /// <summary>
        /// Set to true once BeginShow has built the page and scheduled the push. Nothing in the
        /// class sets it back, so after the first call BeginShow does nothing for this instance,
        /// even once the popup has been closed.
        /// </summary>
        bool mbInit = false;
        bool mbShow = false;

        public string m_sHoleDate = "";
        public string m_sHoleXY = "";

        Style mStyleButton6;
        Style mStylabel5;

        Style mStylabel2;
        Style mStylabel3;

        /// <summary>
        /// Builds the content and pushes the page only while mbInit is false. A second call on the
        /// same instance neither rebuilds nor pushes again.
        /// </summary>
        public void BeginShow()
        {
            if (!mbInit)
            {
                Grid Mdefeat = GridSelectHole();
                // The Frame rounds the corners by 20 and has zero padding, so the grid's grey
                // background reaches its edges.
                Frame frame = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    CornerRadius = 20,
                    Padding = 0,
                    Content = Mdefeat,
                };
                this.Content = frame;
                // The push is posted to the main thread and its task is not awaited, so BeginShow
                // returns before the popup appears. Exceptions thrown while starting the push are
                // caught and dropped here.
                Device.BeginInvokeOnMainThread(() => {
                    try
                    {
                        Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, true);
                    }
                    catch (Exception e)
                    {
                    }
                });
                // Set right after the push is scheduled rather than when it completes, so a quick
                // second call is already ignored.
                mbInit = true;
            }
        }

       


        /// <summary>
        /// Lays out a grid of 15 rows and 5 columns and fills only row 0, with the title label and
        /// the close buttons. InitStyle runs first, so the style fields are set whenever a grid is
        /// built.
        /// </summary>
        Grid GridSelectHole()
        {

            InitStyle();
            Grid main = new Grid
            {
                BackgroundColor = Color.FromRgb(220, 220, 220),
                Margin = new Thickness(0),
                RowSpacing = 3,
                VerticalOptions = LayoutOptions.FillAndExpand

            };

            // Every row weighs one star, so each of the 15 rows gets 1/15 of the height left after
            // the 14 gaps of RowSpacing 3 (42 units). Columns weigh 1:2:2:2:1 out of 8, so with
            // 320 units of width they get 40, 80, 80, 80 and 40.
            double[] y = { 1, 1, 1 ,1, 1, 1,1,1,1,1,1,1,1,1,1};
            double[] x = { 1, 2, 2, 2, 1 };
            for (int i = 0; i < y.Length; ++i)
                main.RowDefinitions.Add(new RowDefinition { Height = new GridLength(y[i], GridUnitType.Star) });
            for (int i = 0; i < x.Length; ++i)
                main.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(x[i], GridUnitType.Star) });



            Label BuyStr = new Label
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                Text = "购  买"
            };
            // Spans columns 0 to 2 of row 0, because the right bound 3 is exclusive; that is 5 of
            // the 8 column weights. Column 2 is shared with the close buttons added next.
            main.Children.Add(BuyStr, 0, 3, 0, 1);
            // Assembly holding the embedded close image. Both buttons load it by its full resource
            // name.
            var assembly = GetType().GetTypeInfo().Assembly;
            var closeBut2 = new ImageButton
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.buy.close.png", assembly),
            };
            // Added after the title label into column 2 of row 0, so it draws over the right part
            // of the label in that cell.
            main.Children.Add(closeBut2, 2, 0);
            // Pops the most recently pushed popup without animation, which is this page as long as
            // nothing was pushed above it. The pop is posted to the main thread, and an exception
            // thrown inside it is caught and dropped.
            closeBut2.Clicked += (object sender, EventArgs args) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    }
                    catch (Exception e)
                    {
                    }
                });
            };

            // A second button with the same image goes into the same cell and is added later, so
            // it draws on top of closeBut2; it is input transparent so taps reach closeBut2.
            var closeBut = new ImageButton
            {
                InputTransparent = true,
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.buy.close.png", assembly),
            };
            main.Children.Add(closeBut, 2, 0);


            return main;
        }


        /// <summary>
        /// Creates four styles with fixed sizes, colours and fonts and stores them in the style
        /// fields. A fresh set is made each time it runs, replacing the previous ones.
        /// </summary>
        void InitStyle()
        {
            // Button style: a 180 by 250 button with a 1-unit border, radius 5, white 28-point
            // text, zero padding, centred in its cell.
            mStyleButton6 = new Style(typeof(Button))
            {
                Setters = {
                new Setter {Property = Button.BackgroundColorProperty,Value = Color.FromRgb(2, 35, 28)},
                new Setter {Property = Button.CornerRadiusProperty, Value = 5},
                new Setter {Property = Button.WidthRequestProperty, Value = 180},
                new Setter { Property = Button.HeightRequestProperty, Value = 250 },
                new Setter {Property = Button.BorderColorProperty, Value = Color.FromRgb(52,124 , 104)},
                new Setter { Property = Button.BorderWidthProperty, Value = 1 },
                new Setter { Property = Button.TextColorProperty, Value = Color.White },
                new Setter {Property = Button.FontSizeProperty, Value = 28, },
                new Setter {Property = Button.HorizontalOptionsProperty, Value = LayoutOptions.Center},
                new Setter {Property = Button.VerticalOptionsProperty, Value =LayoutOptions.Center},
                new Setter {Property = Button.PaddingProperty,Value = new Thickness(0,0,0,0)}
            }
            };

            // Label style with a 260 by 37 size request, centred 28-point text and a light grey
            // background.
            mStylabel5 = new Style(typeof(Label))
            {
                Setters = {
                new Setter {Property = Label.BackgroundColorProperty,Value = Color.FromRgb(240,240,240)},
                new Setter {Property = Button.WidthRequestProperty, Value = 260},
                new Setter { Property = Button.HeightRequestProperty, Value = 37 },
                new Setter { Property = Label.TextColorProperty, Value = Color.FromRgb(47,150 , 94) },
                new Setter {Property = Label.FontSizeProperty, Value = 28, },
                new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                new Setter {Property = Label.VerticalTextAlignmentProperty, Value =TextAlignment.Center},
                new Setter {Property = Label.PaddingProperty,Value = new Thickness(0,0,0,0)}
            }
            };


            // Label style with a 260-unit width request and centred black 22-point text.
            mStylabel2 = new Style(typeof(Label))
            {
                Setters = {

                new Setter {Property = Label.WidthRequestProperty, Value = 260},

                new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                new Setter {Property = Label.FontSizeProperty, Value =22, },
                new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                new Setter {Property = Label.VerticalTextAlignmentProperty, Value =TextAlignment.Center},
                new Setter {Property = Label.PaddingProperty,Value = new Thickness(0,0,0,0)}
            }
            };


            // Label style with a narrower 100-unit width request and centred black 26-point text.
            mStylabel3 = new Style(typeof(Label))
            {
                Setters = {
                
                new Setter {Property = Label.WidthRequestProperty, Value = 100},
                
                new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                new Setter {Property = Label.FontSizeProperty, Value =26, },
                new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                new Setter {Property = Label.VerticalTextAlignmentProperty, Value =TextAlignment.Center},
                new Setter {Property = Label.PaddingProperty,Value = new Thickness(0,0,0,0)}
            }
            };

        }
    }
}
