/*
 * Shows a small centered popup whose only content is a tappable image, and a tap opens a
 * PageMessage page that receives this popup's mPageCanvas. BeginShow builds the content once and
 * pushes the popup on each call.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Reflection;
using Xamarin.Forms;

//开始设置

namespace WelreTix
{
    public class DlgStartPos : PopupPage
    {
        /// <summary>
        /// Handed on unchanged to the PageMessage opened by a tap.
        /// </summary>
        public PageCanvas mPageCanvas;
        bool mbInit = false;

        public string m_sHoleDate;
        public string m_sHoleXY;

        /// <summary>
        /// The frame has a margin of 170 above and 10 at each side. Later calls skip the build and
        /// only push again, and push errors are swallowed.
        /// </summary>
        public void BeginShow()
        {
            if (mbInit == false)
            {
                CloseWhenBackgroundIsClicked = true;
                Grid grid = GridMain();

                Frame fr = new Frame();
                fr.Margin = new Thickness(10, 170, 10, 0);
                fr.HorizontalOptions = LayoutOptions.Center;
                fr.VerticalOptions = LayoutOptions.Center;
                fr.CornerRadius = 10;
                fr.Padding = 0;
                fr.Content = grid;
                Content = fr;
                mbInit = true;
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// These three overrides have empty bodies and do not call the base methods.
        /// </summary>
        protected override void OnAppearing()
        {
        }

        protected override void OnAppearingAnimationEnd()
        {
        }
        protected override void OnDisappearingAnimationEnd()
        {
        }

        /// <summary>
        /// Builds a 15×8 grid. The button from GridOneButton is added to this grid at its
        /// first cell.
        /// </summary>
        Grid GridMain()
        {
            Grid grid = new Grid
            {
                BackgroundColor = Color.FromRgb(200, 200, 200),
                Margin = new Thickness(0),
                RowSpacing = 3,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            double[] rowList = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            double[] columnList = { 1, 1, 1, 1, 1, 1, 1, 1 };
            int i;
            for (i = 0; i < rowList.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(rowList[i], GridUnitType.Star)
                });
            }
            for (i = 0; i < columnList.Length; i++)
            {
                 grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                     Width = new GridLength(columnList[i], GridUnitType.Star)
                 });
             }
             grid.Children.Add(GridOneButton("发球台", "c2"));

            return grid;

        }
       

        /// <summary>
        /// Returns a grid holding one image loaded from an embedded resource. The img argument
        /// names the file, so "c2" resolves to briratec.Media.record.c2.png.
        /// </summary>
        public Grid GridOneButton(string txt, string img)
        {
            Grid grid = new Grid
            {
                HorizontalOptions=LayoutOptions.Center,
                VerticalOptions=LayoutOptions.Center
            };

            string sNameSpace = "briratec.Media.record.";
            var assembly = GetType().GetTypeInfo().Assembly;
            Image img1 = new Image { Source = ImageSource.FromResource(sNameSpace + "" + img + ".png", assembly),
                                     HorizontalOptions = LayoutOptions.FillAndExpand,
                                     VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The tap is posted to the main thread, and the new page is pushed through this page's
            // Navigation with any exception swallowed.
            TapGestureRecognizer tgr = new TapGestureRecognizer();
            tgr.Tapped += (s, e) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        PageMessage dlg = new PageMessage();
                        dlg.mPageCanvas = mPageCanvas;
                        await Navigation.PushAsync(dlg,false);
                    }
                    catch (Exception)
                    {
                    }
                });
            };
            img1.GestureRecognizers.Add(tgr);
             
            // Placed at column 1, row 1 of the inner grid, spanning two rows.
            grid.Children.Add(img1,1, 2, 1, 3);
           
            return grid;
        }


    }
}
