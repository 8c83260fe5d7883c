/*
 * Shows a message popup with a bold title, a main line, a secondary line and a cancel/ok pair, and
 * reports the pressed button to the caller. BeginShow lays out a four-row, two-column grid inside
 * a fixed 350 by 150 rounded frame. Each button gets a click handler only if its label is
 * non-empty. The page is pushed with animation on the main thread. A pressed button pops the top
 * popup and calls DlgReturn with sItem and 0 for cancel or 1 for ok.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace WelreTix
{
    public class DlgShowMessage : PopupPage
    {
        /// <summary>
        /// DlgReturn receives the sItem given to BeginShow, with 0 for cancel or 1 for ok.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgReturn(String sItem,int iSelected);
        }
        public void BeginShow(IDlgCallback callback, String title,String Info,String otherInfo, String strCancel ,String strOk,String sItem)
        {
            //创建Label Style
            Style styleLabel = new Style(typeof(Label))
            {
                Setters = {
                   new Setter{ Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center},
                   new Setter{ Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center},
                   new Setter{Property=VisualElement.BackgroundColorProperty, Value = Color.FromRgb(255,255,255)},
                   new Setter{Property=Label.TextColorProperty, Value =Color.Black},
                   new Setter{Property=Label.FontSizeProperty, Value =24}
                }
            };
            // Background taps are ignored, so the dialog ends through an enabled button.
            this.CloseWhenBackgroundIsClicked = false;
            Grid BS_grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing =1,
                ColumnSpacing =1
            };
            // Star heights 1, 1, 1, 1.3. The frame is 150 high and the three 1-unit row gaps take
            // 3, leaving 147 units over 4.3 stars. That gives about 34 units to each text row and
            // about 44 to the button row.
            double[] rH = { 1, 1, 1, 1.3 };
            for (int i = 0; i < rH.Length; i++) //设置高度
            {
                BS_grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(rH[i], GridUnitType.Star) });
            }
            int[] cH = { 1, 1 };
            for (int i = 0; i < cH.Length; i++) //设置宽度
            {
                BS_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(cH[i], GridUnitType.Star) });
            }
            BS_grid.Children.Add(new Label {Style=styleLabel, FontAttributes= FontAttributes.Bold, Text = title}, 0, 2, 0, 1); //col-1, col-2, row-1, row-2      
            BS_grid.Children.Add(new Label { Style = styleLabel, Text = Info }, 0, 2, 1, 2);
            // Later children draw on top. This green box spans rows 2 and 3, the white box covers
            // row 2, and the buttons cover their row 3 cells. The green therefore shows only in
            // the 1-unit gaps above and between the buttons, where it forms divider lines.
            BS_grid.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(88,128,102) }, 0, 2, 2, 4);
            BS_grid.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(255,255,255) }, 0, 2, 2,3);
            BS_grid.Children.Add(new Label { Style = styleLabel, Text = otherInfo }, 0, 2, 2, 3);
            // The 1000 requests exceed any cell, so the grid cell bounds the button's size rather
            // than its text.
            Button cancel = new Button
            {
                Text = strCancel,
                TextColor = Color.Black,
                HeightRequest = 1000,
                WidthRequest = 1000,
                BackgroundColor = Color.FromRgb(255, 255, 255),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                CornerRadius = 0,
            };
            // An empty label keeps the button in its cell but disables it, so the bottom row
            // always shows two cells.
            if (strCancel != "")
            { 
                cancel.Clicked += (sender, args) =>
                {
                    // The pop is not awaited, so the callback runs while the pop is in progress.
                    // PopAsync removes whichever popup is on top.
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgReturn(sItem,0);
                };
            }
            else
            {
                cancel.IsEnabled = false;
            }
            BS_grid.Children.Add(cancel, 0, 1, 3, 4);

            Button ok = new Button
            {
                Text = strOk,
                TextColor = Color.Black,
                HeightRequest = 1000,
                WidthRequest = 1000,
                BackgroundColor = Color.FromRgb(255, 255, 255),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 20,
                CornerRadius = 0,
            };
            if (strOk != "")
            {
                ok.Clicked += (sender, args) =>
                {
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgReturn(sItem, 1);
                };
            }
            else
            {
                ok.IsEnabled  = false;
            }
            BS_grid.Children.Add(ok, 1, 2, 3, 4);
            // The frame size is fixed, so longer text does not enlarge the dialog.
            Frame BS_Frame1 = new Frame
            {
                WidthRequest = 350,
                HeightRequest = 150,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromRgb(255, 255, 255),
                CornerRadius = 10,
                Padding = 0,
                Content = BS_grid
            };
            Content = BS_Frame1;
            
            // The push is posted to the main thread, so this works from any thread. BeginShow
            // returns before the dialog appears.
            Device.BeginInvokeOnMainThread(() => {
                try {
                    PopupNavigation.Instance.PushAsync(this, true);
                }

                catch (Exception ex) {
                }
            });
        }


    }
}
