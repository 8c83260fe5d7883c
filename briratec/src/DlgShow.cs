/*
 * Two popup dialogs built on the Rg.Plugins.Popup page type. Each BeginShow call builds a grid
 * with a title strip, a detail label and up to two buttons, sets it as the page content, and
 * pushes the page onto the popup stack from the main thread. A button tap pops the page. The OK
 * button, and in DlgShowBottom also the cancel button, then reports the caller's sItem with a
 * selection code through the class's own nested IDlgCallback. The detail label is kept in a field
 * so UpdateDetail can change its text later, which needs BeginShow to have run first.
 */
using Xamarin.Forms;
using System;
using System.Net.Http;
using SkiaSharp;
using Newtonsoft.Json;

using Xamarin.Essentials;

namespace WelreTix
{
    /// <summary>
    /// Popup page whose content exists only after BeginShow runs, so constructing it shows nothing
    /// by itself.
    /// </summary>
    public class DlgShow : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Set in BeginShow and read by UpdateDetail; null until BeginShow has run.
        /// </summary>
        Label labelDetail;

        /// <summary>
        /// width and height go to both the grid and its wrapping StackLayout. An empty strOk or
        /// strCancel drops that button, but the test compares with "", so a null label still counts
        /// as present and yields a button with no text.
        /// </summary>
        public void BeginShow(IDlgCallback callback, string title, string detail, string strCancel, string strOk, string sItem, int width = 400, int height = 300)
        {
            // Background taps do not dismiss the dialog. When both button texts are empty, no
            // button is added and nothing in this class pops the page.
            CloseWhenBackgroundIsClicked = false;

            // Style
            var btnStyle = new Style(typeof(Button))
            {
                Setters = {
                        new Setter { Property = Button.BackgroundColorProperty, Value =  Color.FromRgb(127,190,242) },
                        new Setter { Property = Button.TextColorProperty, Value =  Color.Black },
                        new Setter { Property = Button.CornerRadiusProperty, Value =  10 },
                        new Setter { Property = Button.BorderColorProperty, Value =  Color.FromRgb(255,0,255) },
                        new Setter { Property = Button.BorderWidthProperty, Value =  3 },
                        new Setter { Property = Button.FontSizeProperty, Value =  26 },
                        new Setter { Property = Button.HorizontalOptionsProperty, Value =  LayoutOptions.Center },
                        new Setter { Property = Button.VerticalOptionsProperty, Value =  LayoutOptions.Center },
                        new Setter { Property = Button.WidthRequestProperty, Value =  110 },
                        new Setter { Property = Button.HeightRequestProperty, Value =  45 },
                        new Setter { Property = Button.PaddingProperty, Value = 0 },
                    }
            };
            // Title and detail share this style, so both are black, size 26 and centred both ways
            // within their cells.
            Style labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 26 });
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = Xamarin.Forms.TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = Xamarin.Forms.TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) });

            // Three rows: a 50-unit title strip, a star row for the detail and a 60-unit button
            // row. With RowSpacing 0 and the default height of 300, the detail row gets 300 - 50 -
            // 60 = 190 units.
            Grid grid = new Grid { RowSpacing = 0 };
            grid.Margin = new Thickness(10, 0, 15, 10);
            grid.WidthRequest = width;
            grid.HeightRequest = height;
            grid.BackgroundColor = Color.FromRgb(200, 200, 200);
            // Two equal star columns, so with the default width of 400 each is 200 wide; the
            // two-button case puts one button in each.
            grid.ColumnDefinitions = new ColumnDefinitionCollection() {
                    new ColumnDefinition{ Width = new GridLength(0.5,GridUnitType.Star)},
                    new ColumnDefinition{ Width = new GridLength(0.5,GridUnitType.Star)}
                };
            grid.RowDefinitions = new RowDefinitionCollection() {
                    new RowDefinition{ Height = new GridLength(50, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{ Height = new GridLength(60, GridUnitType.Absolute)}
                };

            // Add(view, left, right, top, bottom) places the title across columns 0 to 2 of row 0;
            // the detail label below does the same in row 1.
            grid.Children.Add(new Label { Style = labelStyle, Text = title, BackgroundColor = Color.FromRgb(0, 120, 215) }, 0, 2, 0, 1);
            labelDetail = new Label { Style = labelStyle, Text = detail };
            grid.Children.Add(labelDetail, 0, 2, 1, 2);

            // With both texts given, Cancel goes in column 0 and OK in column 1 of row 2, using
            // the Add(view, left, top) overload.
            if (strOk != "" && strCancel != "")
            {
                Button btnCancel = new Button { Style = btnStyle, Text = strCancel };
                grid.Children.Add(btnCancel, 0, 2);
                // In this class cancel only pops the dialog and never calls the callback, so the
                // caller gets no report for a cancel.
                btnCancel.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    return;
                };

                Button btnOk = new Button { Style = btnStyle, Text = strOk };
                grid.Children.Add(btnOk, 1, 2);
                // PopAsync is not awaited, so the callback runs as soon as the pop starts, not
                // after it ends. The value 1 marks OK, and sItem is handed back unchanged so the
                // caller can tell which request is being answered.
                btnOk.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                    return;
                };
            }
            else if (strOk != "")
            {
                // A lone button spans both columns of row 2 and stays centred through the style's
                // LayoutOptions.
                Button btnOk = new Button { Style = btnStyle, Text = strOk };
                grid.Children.Add(btnOk, 0, 2, 2, 3);
                btnOk.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                    return;
                };
            }
            else if (strCancel != "")
            {
                Button btnCancel = new Button { Style = btnStyle, Text = strCancel };
                grid.Children.Add(btnCancel, 0, 2, 2, 3);
                btnCancel.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    return;
                };
            }

            // Wraps the grid so its Center options can place the dialog in the middle of the popup
            // page at the requested size.
            StackLayout sl = new StackLayout();
            sl.WidthRequest = width;
            sl.HeightRequest = height;
            sl.Spacing = 0;

            sl.HorizontalOptions = LayoutOptions.Center;
            sl.VerticalOptions = LayoutOptions.Center;
            sl.Children.Add(grid);
            Content = sl;

            // The push is sent to the main thread so BeginShow can be called from any thread, and
            // it is animated here. PushAsync's task is not awaited, so only exceptions thrown
            // before it returns are caught, and those are dropped.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, true);
                }
                catch (Exception)
                { }
            }
            );
        }

        /// <summary>
        /// Sets the detail text on the main thread, so background work can update an open dialog;
        /// BeginShow must have run first or labelDetail is null.
        /// </summary>
        public void UpdateDetail(string s)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                labelDetail.Text = s;
            });
        }

        /// <summary>
        /// Nested in DlgShow, so it is a different type from DlgShowBottom.IDlgCallback, and a
        /// caller must implement the one for the dialog it uses.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgShowReturn(string sItem, int iSelected);
        }

    }

    /// <summary>
    /// Same layout as DlgShow, but with caller-set top and bottom margins, a 40-unit title row with
    /// white text, a push without animation, and a callback on cancel as well as on OK.
    /// </summary>
    public class DlgShowBottom : Rg.Plugins.Popup.Pages.PopupPage
    {
        Label labelDetail;

        /// <summary>
        /// topMargin and bottomMargin become the grid's vertical margin, while the horizontal
        /// margin is fixed at 30 on each side.
        /// </summary>
        public void BeginShow(IDlgCallback callback, string title, string detail, string strCancel, string strOk, string sItem, int width = 400, int height = 300, int topMargin = 0, int bottomMargin = 0)
        {
            CloseWhenBackgroundIsClicked = false;

            // Style
            var btnStyle = new Style(typeof(Button))
            {
                Setters = {
                        new Setter { Property = Button.BackgroundColorProperty, Value =  Color.FromRgb(127,190,242) },
                        new Setter { Property = Button.TextColorProperty, Value =  Color.Black },
                        new Setter { Property = Button.CornerRadiusProperty, Value =  10 },
                        new Setter { Property = Button.BorderColorProperty, Value =  Color.FromRgb(255,0,255) },
                        new Setter { Property = Button.BorderWidthProperty, Value =  3 },
                        new Setter { Property = Button.FontSizeProperty, Value =  26 },
                        new Setter { Property = Button.HorizontalOptionsProperty, Value =  LayoutOptions.Center },
                        new Setter { Property = Button.VerticalOptionsProperty, Value =  LayoutOptions.Center },
                        new Setter { Property = Button.WidthRequestProperty, Value =  110 },
                        new Setter { Property = Button.HeightRequestProperty, Value =  45 },
                        new Setter { Property = Button.PaddingProperty, Value = 0 },
                    }
            };
            Style labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 26 });
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = Xamarin.Forms.TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = Xamarin.Forms.TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) });

            Grid grid = new Grid { RowSpacing = 0 };
            grid.Margin = new Thickness(30, topMargin, 30, bottomMargin);
            grid.WidthRequest = width;
            grid.HeightRequest = height;
            grid.BackgroundColor = Color.FromRgb(200, 200, 200);
            grid.ColumnDefinitions = new ColumnDefinitionCollection() {
                    new ColumnDefinition{ Width = new GridLength(0.5,GridUnitType.Star)},
                    new ColumnDefinition{ Width = new GridLength(0.5,GridUnitType.Star)}
                };
            // The title row is 40 here, so with the default height of 300 the detail row gets 300
            // - 40 - 60 = 200 units.
            grid.RowDefinitions = new RowDefinitionCollection() {
                    new RowDefinition{ Height = new GridLength(40, GridUnitType.Absolute)},
                    new RowDefinition{ Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{ Height = new GridLength(60, GridUnitType.Absolute)}
                };

            // TextColor set on the label itself overrides the black from labelStyle, giving white
            // title text on the blue strip.
            grid.Children.Add(new Label { Style = labelStyle, Text = title, BackgroundColor = Color.FromRgb(0, 120, 215), TextColor = Color.White }, 0, 2, 0, 1);
            labelDetail = new Label { Style = labelStyle, Text = detail };
            grid.Children.Add(labelDetail, 0, 2, 1, 2);

            if (strOk != "" && strCancel != "")
            {
                Button btnCancel = new Button { Style = btnStyle, Text = strCancel };
                grid.Children.Add(btnCancel, 0, 2);
                // Unlike DlgShow, cancel also reports, with 0, so each button tap produces exactly
                // one DlgShowReturn and the caller can tell the choices apart.
                btnCancel.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 0);
                    return;
                };

                Button btnOk = new Button { Style = btnStyle, Text = strOk };
                grid.Children.Add(btnOk, 1, 2);
                btnOk.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                    return;
                };
            }
            else if (strOk != "")
            {
                Button btnOk = new Button { Style = btnStyle, Text = strOk };
                grid.Children.Add(btnOk, 0, 2, 2, 3);
                btnOk.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
                    return;
                };
            }
            else if (strCancel != "")
            {
                Button btnCancel = new Button { Style = btnStyle, Text = strCancel };
                grid.Children.Add(btnCancel, 0, 2, 2, 3);
                btnCancel.Clicked += (object sender, EventArgs args) =>
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 0);
                    return;
                };
            }

            StackLayout sl = new StackLayout();
            sl.WidthRequest = width;
            sl.HeightRequest = height;
            sl.Spacing = 0;

            sl.HorizontalOptions = LayoutOptions.Center;
            sl.VerticalOptions = LayoutOptions.Center;
            sl.Children.Add(grid);
            Content = sl;

            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // Same main-thread push and swallowed exceptions as DlgShow, but with
                    // animation turned off.
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception)
                { }
            }
            );
        }

        /// <summary>
        /// Works like DlgShow.UpdateDetail and likewise needs BeginShow to have set labelDetail
        /// first.
        /// </summary>
        public void UpdateDetail(string s)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                labelDetail.Text = s;
            });
        }

        /// <summary>
        /// Separate from DlgShow.IDlgCallback; in this class iSelected is 0 for cancel and 1 for
        /// OK.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgShowReturn(string sItem, int iSelected);
        }

    }
}
