/*
 * Shows a modal popup with a title bar, an image and up to two buttons, then reports which button
 * closed it. BeginShow builds the whole layout in code and posts the push onto the popup stack to
 * the main thread. Each button handler pops the top popup and calls the caller's callback with the
 * caller's sItem and 0 for cancel or 1 for ok. UpdateDetail writes to the labelDetail field from
 * the main thread, so it can be called from any thread.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace WelreTix
{
    public class DlgShowJpg : PopupPage
    {
        private Label labelDetail = new Label();

        /// <summary>
        /// Implemented by the caller. iSelected is 0 for the cancel button and 1 for the ok button,
        /// and sItem comes back unchanged from BeginShow.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgShowReturn(String sItem, int iSelected);
        }
        /// <summary>
        /// strOk and strCancel decide the buttons. If both are non-empty, two buttons sit side by
        /// side. If only one is non-empty, a single button is centred across the row. If both are
        /// empty, no button is added. width and height size both the grid and its centring wrapper.
        /// </summary>
        public void BeginShow(IDlgCallback callback, String title, ImageSource source,String strCancel, String strOk, String sItem, int width = 400, int height = 300, int topMargin = 0, int bottomMargin = 0)
        {
            // Tapping outside does not dismiss the popup, so closing goes through a button handler
            // and its callback.
            this.CloseWhenBackgroundIsClicked = false;

            //创建Label Style
            Style styleButton = new Style(typeof(Button))
            {
                Setters = {
                   new Setter{Property=Button.BackgroundColorProperty, Value =Color.FromRgb(127,190,242)},
                   new Setter{Property=Button.TextColorProperty, Value =Color.Black},
                   new Setter{Property=Button.CornerRadiusProperty, Value =10},
                   new Setter{Property=Button.BorderColorProperty, Value =Color.FromRgb(255,0,255)},
                   new Setter{Property=Button.BorderWidthProperty, Value =3},
                   new Setter{Property=Button.FontSizeProperty, Value =26},
                   new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                   new Setter{ Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center},
   					new Setter { Property =  WidthRequestProperty, Value =  110},
					new Setter { Property =  HeightRequestProperty, Value =  45},
                   new Setter{Property=Button.PaddingProperty, Value = 0}
                }
            };
            // Used by the title label, whose own BackgroundColor and TextColor settings override
            // the style's black text.
            Style styleLabel = new Style(typeof(Label));
            styleLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            styleLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 26 });
            styleLabel.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            styleLabel.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            styleLabel.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) });



            // Three rows: a 40-unit title, the image taking the remainder, and a 60-unit button
            // row. With the default height of 300 and RowSpacing 0, the image row gets 300 - 40 -
            // 60 = 200. Two equal star columns let two buttons share the bottom row.
            Grid grid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(30, topMargin, 30, bottomMargin),
                WidthRequest = width,
                HeightRequest = height,
                BackgroundColor = Color.FromRgb(200, 200, 200),
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },

                        },
                RowDefinitions = {
                        new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(60, GridUnitType.Absolute) },
                        }
            };

            Label labelTitle = new Label
            {
                Style = styleLabel,
                Text = title,
                BackgroundColor = Color.FromRgb(0, 120, 215),
                TextColor = Color.White,
            };
            // Add(view, left, right, top, bottom) uses exclusive ends, so 0, 2, 0, 1 places the
            // title across columns 0 and 1 in row 0.
            grid.Children.Add(labelTitle, 0, 2, 0, 1);
            // The image is centred in row 1 across both columns. Its background matches the grid
            // colour, so no other colour shows around it.
            ImageButton  imageButton = new ImageButton
            {
                BackgroundColor = Color.FromRgb(200,200,200),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 300,
                HeightRequest = 300,
                Source = source,
            };
            grid.Children.Add(imageButton, 0, 2, 1, 2);
            // Only an empty string hides a button. Null is not equal to "", so a null label takes
            // the branch for a present button.
            if (strOk != "" && strCancel != "")
            {
                Button buttonCancle = new Button
                {
                    Style = styleButton,
                    Text = strCancel
                };
                // The two-argument Add takes (column, row), so cancel goes in column 0 of row 2
                // and ok goes in column 1.
                grid.Children.Add(buttonCancle, 0, 2);
                buttonCancle.Clicked += (sender, args) =>
                {
                    // The pop is not awaited, so the callback runs while the popup is still
                    // closing. PopAsync removes whichever popup is on top of the stack.
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 0);
                };
                Button buttonOk = new Button
                {
                    Style = styleButton,
                    Text = strOk
                };
                grid.Children.Add(buttonOk, 1, 2);
                buttonOk.Clicked += (sender, args) =>
                {
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                };
            }
            else if (strOk != "")
            {
                Button buttonOk = new Button
                {
                    Style = styleButton,
                    Text = strOk
                };
                // A lone button spans both columns (0, 2) of row 2 (2, 3). The style's 110-unit
                // width request keeps it centred rather than stretched.
                grid.Children.Add(buttonOk, 0,2,2,3);
                buttonOk.Clicked += (sender, args) =>
                {
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                };
            }
            else if (strCancel != "")
            {
                Button buttonCancle = new Button
                {
                    Style = styleButton,
                    Text = strCancel
                };
                grid.Children.Add(buttonCancle, 0, 2, 2,3);
                buttonCancle.Clicked += (sender, args) =>
                {
                    PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 0);
                };
            }
            // The wrapper has the same size as the grid and is centred, so the dialog sits in the
            // middle of the popup page.
            StackLayout stackLayout1 = new StackLayout
            {
                WidthRequest = width,
                HeightRequest = height,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children = { grid }
            };

            Content = stackLayout1;
            // The push is posted to the main thread, so BeginShow may be called from a background
            // thread. It returns before the popup is visible.
            Device.BeginInvokeOnMainThread(() => {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }

                catch (Exception ex)
                {
                }
            });


        }

        /// <summary>
        /// Posted to the main thread so that callers on worker threads can change the label text.
        /// </summary>
        public void UpdateDetail(String s)
        {
            Device.BeginInvokeOnMainThread(() => {
                labelDetail.Text = s;
                
            });
        }


    }
}
