/*
 * Shows a 350 by 150 rounded card with a bold title, a message, a secondary line and two bottom
 * buttons, then reports the pressed button through the caller's callback. BeginShow builds the
 * grid, wraps it in a frame and queues the push onto the main thread. Cancel reports 0 and OK
 * reports 1, both after requesting the close and both with the caller's item string.
 */
using System;
using Xamarin.Forms;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace WelreTix
{
	public class DlgShowInfo : PopupPage
	{
		public interface IDlgCallback
		{
			void DlgShowInfoReturn(string sItem, int iSelected);
		}

        public void BeginShow(IDlgCallback callback, string title, string Info, string otherInfo, string strCancel, string strOk, string sItem)
		{
			Style style = new Style(typeof(Label))
			{
				Setters =
				{
					new Setter { Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Label.VerticalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb(255,255,255) },
					new Setter { Property = Label.TextColorProperty, Value = Color.Black },
					new Setter { Property = Label.FontSizeProperty, Value = 24 }
				}
			};

			CloseWhenBackgroundIsClicked = false;

			Grid _grid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 1,
				ColumnSpacing = 1
			};
			//グリッドの行Definitionを作成する   
			double[] iRowsHeight = new double[] { 1, 1, 1, 1.3 };
			// After three 1-unit row gaps, 147 of the frame's 150 units are split 1 : 1 : 1 : 1.3,
			// giving about 34.2 per text row and 44.4 for the buttons.
			for (int i = 0; i < iRowsHeight.Length; i++) {
                _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(iRowsHeight[i], GridUnitType.Star) });
            }
            int[] iColumnWidth = new int[] { 1, 1 };
            for (int i = 0; i < iColumnWidth.Length; i++){
                _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(iColumnWidth[i], GridUnitType.Star) });
            }

			//グリッドのタイトル
			_grid.Children.Add(new Label { Style = style, FontAttributes = FontAttributes.Bold, Text = title }, 0, 2, 0, 1  );
			//グリッドのメッセージ
			_grid.Children.Add(new Label { Style = style, Text = Info }, 0, 2, 1, 2);

            //横のライン
            _grid.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(88, 128, 102) }, 0, 2, 2, 4);

			// Children added later draw on top, so this white box hides the green one in row 2.
			// Green then shows only through the 1-unit gaps between rows 2 and 3 and between the
			// buttons, forming the separator lines.
			_grid.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(255, 255, 255)}, 0, 2, 2, 3 );
			_grid.Children.Add(new Label { Style = style, Text = otherInfo }, 0, 2, 2, 3);

			Button button;

			//Cancel
			if (strCancel != "")
			{
				// The 1000-unit requests exceed the cell, so the grid caps each button to its cell
				// of about 174.5 by 44.4.
				button = new Button { Text = strCancel, TextColor = Color.Black, HeightRequest = 1000, WidthRequest = 1000, BackgroundColor = Color.FromRgb(255, 255, 255), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, FontSize = 20, CornerRadius = 0 };

                button.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);

					// This runs after PopAsync is requested but not awaited, so the popup may
					// still be closing when the caller gets the result.
					callback.DlgShowInfoReturn(sItem, 0);
				};
			} else {
                // With no Cancel label, a disabled blank button still fills the cell, so the row
                // keeps both halves and the separator layout.
                button = new Button { Text = strCancel, TextColor = Color.Black, HeightRequest=1000, WidthRequest = 1000, BackgroundColor = Color.FromRgb(255,255,255), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, FontSize = 20, CornerRadius = 0 };
				button.IsEnabled = false;
			}

			_grid.Children.Add(button, 0, 1, 3, 4);


			//OK
			if (strOk != "")
			{
				button = new Button { Text = strOk, TextColor = Color.Black, HeightRequest = 1000, WidthRequest = 1000, BackgroundColor = Color.FromRgb(255, 255, 255), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, FontSize = 20, CornerRadius = 0 };									
				button.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);

					callback.DlgShowInfoReturn(sItem, 1);
				};
			} else {
                button = new Button { Text = strOk, TextColor = Color.Black, HeightRequest = 1000, WidthRequest = 1000, BackgroundColor = Color.FromRgb(255, 255, 255), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, FontSize = 20, CornerRadius = 0 };
                button.IsEnabled = false;
			}

			_grid.Children.Add(button, 1, 2, 3, 4);


			Frame frame = new Frame()
			{
				WidthRequest = 350,
                HeightRequest = 150,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.FromRgb(255, 255, 255),
				CornerRadius = 10,
				Padding = 0,
                Content = _grid
			};

			Content = frame ;

			// Posting to the main thread lets BeginShow run from any thread, but it returns before
			// the popup is shown.
			Device.BeginInvokeOnMainThread(() =>
			{
				//ポップアップを表示する
				try
				{
					PopupNavigation.Instance.PushAsync(this, true);
				}
				catch (Exception ex)
				{

				}
			});


		}
	}
}
