/*
 * Shows a short notice that closes by itself. BeginShow places Info in a single centred label
 * inside a 260 by 80 frame. On the main thread it pushes the page with animation and starts a
 * thread running Disappear. Disappear waits three seconds and then returns to the main thread to
 * remove the page.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelreTix
{
    public class DlgToast : PopupPage
    {
        public interface IDlgCallback
        {
            void DlgShowInfoReturn(String sItem,int iSelected);
        }

 
        public void BeginShow(String Info)
        {     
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
            // A tap outside can close the notice before the timer ends, which is why Disappear
            // checks the stack first.
            this.CloseWhenBackgroundIsClicked = true;
            Grid BS_grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing =1,
                ColumnSpacing =1
            };
            // The rows and columns exist, but the label spans all three rows and both columns (0,
            // 2, 0, 3). It fills the grid and is centred by its style.
            double[] rH = { 1, 4,1 };
            for (int i = 0; i < rH.Length; i++) //设置高度
            {
                BS_grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(rH[i], GridUnitType.Star) });
            }
            int[] cH = { 1,1 };
            for (int i = 0; i < cH.Length; i++) //设置宽度
            {
                BS_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(cH[i], GridUnitType.Star) });
            }
            BS_grid.Children.Add(new Label { Style = styleLabel, Text = Info }, 0, 2, 0, 3);
 
            Frame BS_Frame1 = new Frame
            {
                WidthRequest = 260,
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromRgb(255, 255, 255),
                CornerRadius = 10,
                Padding = 0,
                Content = BS_grid
            };
            Content = BS_Frame1;
            
            // The timer thread starts after the push is issued and only if that call does not
            // throw.
            Device.BeginInvokeOnMainThread(() => {
                try {
                    PopupNavigation.Instance.PushAsync(this, true);
                    // A separate thread keeps the three-second sleep off the UI thread.
                    Thread th = new Thread(Disappear);
                    th.Start();
                }

                catch (Exception ex) {
                }
            });
        }
        /// <summary>
        /// Because the push is not awaited, the wait counts from when the push starts, not from
        /// when the animation finishes.
        /// </summary>
        private void Disappear()
        {
            // 3000 ms, so the notice stays for about three seconds unless tapped away.
            Thread.Sleep(3000);
            // Removing the page changes the UI, so it must happen on the main thread.
            Device.BeginInvokeOnMainThread(() => {
                try {
                    // Removes only this notice, and only if it is still open; other popups
                    // on the stack stay.
                    if (PopupNavigation.Instance.PopupStack.Contains(this))
                        PopupNavigation.Instance.RemovePageAsync(this, false);
                }
                catch (Exception ex) {
                }
            });
        }

    }
}
