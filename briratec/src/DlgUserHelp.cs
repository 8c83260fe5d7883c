/*
 * Shows a full-screen popup with a green title bar and one embedded help image in a scrollable
 * area, following the same pattern as DlgUserAgreement. BeginShow builds the layout once through
 * User_Systemhelp, guarded by mbInit, and then pushes the page onto the popup stack on the main
 * thread. Tapping the back icon calls Return, which pops it. The row count titleGridhh sets both
 * the number of grid rows and the spans of the background and scroll area.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Reflection;

namespace WelreTix
{
    public class DlgUserHelp : PopupPage
    {
        /// <summary>
        /// Set once the layout is built, so later BeginShow calls only push the page again.
        /// </summary>
        private bool mbInit = false;
        public DlgUserHelp()
        {
            
        }
        /// <summary>
        /// Number of equal grid rows. Row 0 is the title and rows 1 to titleGridhh - 1 hold the
        /// content, so with 15 rows each takes 1/15 of the height.
        /// </summary>
        private int titleGridhh = 15;
        private string mPngPath = "briratec.U_images.";
        /// <summary>
        /// Title style created with the instance: the font family named "Regular", title size,
        /// white text, centered in its cell.
        /// </summary>
        private Style m_StlytitleLabel = new Style(typeof(Label))
        {
            Setters = { new Setter { Property = Label.FontFamilyProperty, Value = "Regular" },
                        new Setter { Property = Label.FontSizeProperty,Value=Device.GetNamedSize(NamedSize.Title,typeof(Label))},
                        new Setter { Property = Label.TextColorProperty,Value=Color.White},
                        new Setter {Property =View.VerticalOptionsProperty,Value=LayoutOptions.CenterAndExpand },
                        new Setter {Property =View.HorizontalOptionsProperty,Value=LayoutOptions.CenterAndExpand },
                      }
        };
        
        /// <summary>
        /// Builds the content only on the first call; every call pushes the page again on the UI
        /// thread without animation.
        /// </summary>
        public void BeginShow()
        {
            
            if (mbInit == false)
            {
               

                // A tap outside the popup content dismisses it.
                CloseWhenBackgroundIsClicked = true;

                Grid a = User_Systemhelp();
                Frame dd = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                    Content = a
                };

                Content = dd;
                mbInit = true;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception ex)
                {
                }
                finally
                {
                }
            });
        }
        public Grid User_Systemhelp()
        {
            var assembly = GetType().GetTypeInfo().Assembly;
            var widths = new double[] { 1, 1, 9, 9, 1, 1 };

            Grid grid = new Grid { BackgroundColor = Color.FromHex("F5F5F5"), Margin = new Thickness(0, 0), RowSpacing = 0, ColumnSpacing = 0, VerticalOptions = LayoutOptions.Fill, HorizontalOptions=LayoutOptions.Fill };
            for (int i = 0; i < widths.Length; i++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(widths[i], GridUnitType.Star) });

            // Uses titleGridhh so the row count and the spans below stay in step when it changes.
            for (int j = 0; j < titleGridhh; j++)
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // 定义 title栏颜色
            grid.Children.Add(new BoxView { BackgroundColor = Color.FromHex("2D9955") }, 0, widths.Length, 0, 1);

            // Resolves to "briratec.U_images.icon.goback.png" in this class's assembly.
            var Groupback_img = new Image() { Source = ImageSource.FromResource(mPngPath + "icon.goback.png", assembly), Aspect = Aspect.AspectFit };
            grid.Children.Add(Groupback_img, 0, 2, 0, 1);
            var Groupback_Tap = new TapGestureRecognizer();
            Groupback_Tap.Tapped += (s, e) =>
            {
                Return();
            };
            Groupback_img.GestureRecognizers.Add(Groupback_Tap);
            grid.Children.Add(new Label() { Text = "系统帮助", Style = m_StlytitleLabel },0,widths.Length,0,1);

            // Light background filling every column of rows 1–14, placed behind the scroll view
            // that is added later at the same span.
            grid.Children.Add(new BoxView { BackgroundColor = Color.FromHex("#F3F7FD") }, 0, widths.Length, 1, titleGridhh);

            // AspectFit, together with centering, scales the help image to fit the width and keeps
            // its proportions.
            Grid aggrupvideotit = new Grid { Margin = new Thickness(0, 0), RowSpacing = 0, ColumnSpacing = 0 };
            // Resource name "briratec.U_images.bigimages.Syshelf.jpg". AspectFit keeps the picture's
            // proportions.
            aggrupvideotit.Children.Add(new Image() {
                                                        Source = ImageSource.FromResource(mPngPath+"bigimages.Syshelf.jpg", assembly), HorizontalOptions=LayoutOptions.CenterAndExpand,
                                                        VerticalOptions=LayoutOptions.CenterAndExpand,
                                                        Aspect = Aspect.AspectFit
                                                    });
            var scroll_back = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand, Content = new StackLayout { Children = { aggrupvideotit } } };
            // Unlike the agreement text, this spans all columns from 0 to 6, so the image area has
            // no side margins.
            grid.Children.Add(scroll_back, 0, widths.Length, 1, titleGridhh);

            return grid;
        }

        /// <summary>
        /// Pops the top popup on the UI thread without animation, which closes this page when it is
        /// the most recent one pushed.
        /// </summary>
        private void Return()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch (Exception ex)
                {
                }
                finally
                {

                }
            });
        }
    }
}
