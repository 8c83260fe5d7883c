/*
 * Builds and shows a modal popup with a blue title bar, a detail area and up to two buttons.
 * BeginShow assembles the layout, keeps the detail label in a field and queues the push onto the
 * main thread. UpdateDetail later rewrites that label, so it must run after BeginShow. Cancel only
 * closes the popup, while OK closes it and hands the caller's item string back with the value 1.
 */
using System;
using Xamarin.Forms;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace WelreTix
{
	public class DlgShowC : PopupPage
	{
		/// <summary>
		/// Null until BeginShow runs, and UpdateDetail depends on it.
		/// </summary>
		private Label labelDetail;

		/// <summary>
		/// sItem comes back unchanged from BeginShow, and iSelected is always 1 here, because only
		/// OK buttons call back.
		/// </summary>
		public interface IDlgCallback
		{
            void DlgShowReturn(string sItem, int iSelected);
		}

        public void BeginShow(IDlgCallback callback, string title, string detail, string strCancel, string strOk, string sItem, int width = 400, int height =300)
		{

			// Tapping outside does not dismiss the popup, so the buttons are the only way this
			// class closes it.
			CloseWhenBackgroundIsClicked = false;

            Style style = new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = Button.BackgroundColorProperty, Value = Color.FromRgb(127, 190, 242) },
                    new Setter { Property = Button.TextColorProperty, Value = Color.Black },
                    new Setter { Property = Button.CornerRadiusProperty, Value = 10 },
                     new Setter { Property = Button.BorderWidthProperty, Value = 3 },
                    new Setter { Property = Button.FontSizeProperty, Value = 26 },
                    new Setter { Property = Button.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Button.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Button.WidthRequestProperty, Value = 110 },
                    new Setter { Property = Button.HeightRequestProperty, Value = 45 },
                    new Setter { Property = Button.PaddingProperty, Value = 0 },
                }
            };

            Style labelStyle = new Style( typeof(Label) );
            labelStyle.Setters.Add( new Setter { Property = Label.TextColorProperty, Value = Color.Black } );
            labelStyle.Setters.Add( new Setter { Property = Label.FontSizeProperty, Value = 26 } );
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) });

			// Rows are a fixed 50-unit title, a star detail row that takes the rest, and a fixed
			// 60-unit button row; at the default 300 height the detail gets 300 - 50 - 60 = 190.
			// Equal star columns split a button pair evenly.
			var _grid = new Grid
			{
				WidthRequest = width,
                HeightRequest = height,
                BackgroundColor = Color.FromRgb(200, 200, 200),
                RowSpacing = 0,
				Margin = new Thickness(10, 0, 15, 10),
				RowDefinitions =
				{
                    new RowDefinition(){ Height = new GridLength(50, GridUnitType.Absolute)},
                          new RowDefinition(){ Height = new GridLength(1, GridUnitType.Star)},
						new RowDefinition() { Height = new GridLength(60, GridUnitType.Absolute) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
				} 
			};

			var labelTitle = new Label { Style = labelStyle, Text = title, BackgroundColor = Color.FromRgb(0, 120, 215) };

			_grid.Children.Add(labelTitle, 0, 2, 0, 1);

			labelDetail = new Label { Style = labelStyle, Text = detail };
			_grid.Children.Add(labelDetail, 0, 2, 1, 2);

			// With both labels set, each button takes one column of row 2; with one label, that
			// button spans both columns; with neither, no button is added. Only the empty string
			// counts as absent.
			if (strOk != "" && strCancel != "") {
				Button buttonCancel = new Button { Style = style, Text = strCancel };
				buttonCancel.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);
				};
				_grid.Children.Add(buttonCancel, 0, 2);

				Button buttonOk = new Button { Style = style, Text = strOk };
				buttonOk.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);
                    // The close is requested first but not awaited, so the callback runs while the
                    // popup may still be being removed.
                    callback.DlgShowReturn(sItem, 1);
				};
                _grid.Children.Add(buttonOk, 1, 2);

			} else if (strOk != "") {
				Button buttonOk = new Button { Style = style, Text = strOk };
				buttonOk.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);
                    callback.DlgShowReturn(sItem, 1);
				};
				_grid.Children.Add(buttonOk, 0, 2, 2, 3);

			} else if (strCancel != "") {

				Button buttonCancel = new Button { Style = style, Text = strCancel };
				buttonCancel.Clicked += (sender, args) =>
				{
					/* 関数を抜ける前に、自分自身のポップアップを消す */
					PopupNavigation.Instance.PopAsync(false);
				};
				_grid.Children.Add(buttonCancel, 0, 2, 2, 3);

			}

			StackLayout _stackLayout = new StackLayout
			{
				WidthRequest = width,
                HeightRequest = height,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Children = { _grid }
			};

			Content = _stackLayout;

			// Posting the push to the main thread lets BeginShow be called from any thread, but it
			// returns before the popup is on screen.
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


		/// <summary>
		/// Posts the text change to the main thread, so it may be called from a non-UI thread.
		/// </summary>
		public void UpdateDetail( string s)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				labelDetail.Text = s;
			});

		}

    }
}
