/*
 * Shows a modal popup with a title, a red progress bar, an info line with a percentage, and
 * Cancel/OK buttons, then reports the pressed button to a callback. BeginShow builds the layout
 * and pushes the page on the main thread. SetLoadProgress then updates the bar and the percentage,
 * and enables OK once progress reaches 1. EndDialog closes the popup from code. The public
 * mbShowProgress flag gates both SetLoadProgress and EndDialog, so setting it to false makes them
 * do nothing. BeginShow sets it back to true when it pushes the page.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace WelreTix
{
	public class DlgDownInfo: PopupPage
	{
		public interface IDlgCallback
		{
			/// <summary>
			/// Receives the sItem given to BeginShow unchanged, with iSelected 0 for Cancel and 1
			/// for OK, after the popup has already been popped.
			/// </summary>
			void DlgDownInfoReturn(string sItem, int iSelected);
		}

		ProgressBar mProgressBar;
		Label mLabelInfo;
		string msInfo;
		Button buttonOk;
		/// <summary>
		/// Public so callers can silence progress updates and EndDialog; true by default.
		/// </summary>
		public bool mbShowProgress=true;

		public void BeginShow(IDlgCallback callback, string title, string Info,
			string strCancel, string strOk, string sItem)
		{
			// Taps outside the frame don't close the popup, so it leaves only through a button or
			// EndDialog.
			CloseWhenBackgroundIsClicked = false;

			Style labelStyle = new Style(typeof(Label))
			{
				Setters = {
					new Setter { Property = Label.HorizontalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Label.VerticalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb (255,255,255) },
					new Setter { Property = Label.TextColorProperty, Value = Color.Black },
					new Setter { Property = Label.FontSizeProperty, Value = 24 }
				}
			};

			Grid grid = new Grid
			{
				Margin = new Thickness(0, 5, 0, 0),
				RowSpacing = 1,
				ColumnSpacing = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// Rows are title, progress bar, info text and buttons; the button row gets 1.3 of 4.3
			// stars of the height.
			var listRow = new double[] { 1, 1, 1, 1.3 };
			var listColumn = new int[] { 1, 1 };
			for (var i = 0; i < listRow.Length; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(listRow[i], GridUnitType.Star) });
			}
			for (var i = 0; i < listColumn.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(listColumn[i], GridUnitType.Star) });
			}
			grid.Children.Add(
				new Label
				{
					Style = labelStyle,
					FontAttributes = FontAttributes.Bold,
					Text = title
				}, 0, 2, 0, 1);
			// A green box spans rows 2–3 and a white box covers row 2, so green shows only through
			// the 1-unit row and column spacing, as lines above and between the buttons.
			grid.Children.Add(
				new BoxView
				{
					BackgroundColor = Color.FromRgb(88,128,102),
				}, 0, 2, 2, 4);
			grid.Children.Add(
				new BoxView
				{
					BackgroundColor = Color.FromRgb(255,255,255)
				}, 0, 2, 2, 3);

			mProgressBar = new ProgressBar
			{
				Margin = new Thickness(5, 0, 5, 0),
				Progress = 0,
				HeightRequest = 8,
				ProgressColor = Color.Red
			};
			grid.Children.Add(mProgressBar, 0, 2, 1, 2);
			// Kept so SetLoadProgress rebuilds the label from the original text instead of
			// appending to the last percentage.
			msInfo = Info;
			mLabelInfo = new Label
			{
				Style = labelStyle,
				Text = Info
			};

			grid.Children.Add(mLabelInfo, 0, 2, 2, 3);

			// The oversized size requests make the button take up its whole grid cell.
			var buttonCancel = new Button
			{
				Text = strCancel,
				TextColor = Color.Black,
				HeightRequest = 1000,
				WidthRequest = 1000,
				BackgroundColor = Color.FromRgb(255,255,255),
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				FontSize = 22,
				CornerRadius = 0
			};

			// An empty label disables the button and attaches no handler; when clicked, the popup
			// is popped without animation before the callback runs.
			if (strCancel != "")
			{
				buttonCancel.Clicked += async (object sender, EventArgs args) =>
				{
					await PopupNavigation.Instance.PopAsync(false);
					callback.DlgDownInfoReturn(sItem, 0);
				};
			}
			else
			{
				buttonCancel.IsEnabled = false;
			}
			grid.Children.Add(buttonCancel, 0, 1, 3, 4);

			buttonOk = new Button
			{
				Text = strOk,
				TextColor = Color.Black,
				HeightRequest = 1000,
				WidthRequest = 1000,
				BackgroundColor = Color.FromRgb(255,255,255),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				FontSize = 22,
				CornerRadius = 0
			};
			if (strOk != "")
			{
				buttonOk.Clicked += async (object sender, EventArgs args) =>
				{
					await PopupNavigation.Instance.PopAsync(false);
					callback.DlgDownInfoReturn(sItem, 1);
				};
				// OK starts disabled even when it has a label; only SetLoadProgress with d >= 1
				// enables it.
				buttonOk.IsEnabled = false;
			}
			else
			{
				buttonOk.IsEnabled = false;
			}
			grid.Children.Add(buttonOk, 1, 2, 3, 4);

			var frame = new Frame
			{
				WidthRequest=300,
				HeightRequest=160,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.FromRgb(255,255,255),
				CornerRadius = 10,
				Padding = 0,
				Content = grid
			};
			Content = frame;

			// The push is queued on the main thread, not awaited, and its exceptions are
			// swallowed, so BeginShow returns before the page appears and a failed push is not
			// reported.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					//显示对话框
					PopupNavigation.Instance.PushAsync(this, true);
					mbShowProgress = true;
				}
				catch (Exception ex)
				{
				}
			});
		}

		/// <summary>
		/// d is a 0–1 fraction; the label shows Math.Round(d*100), which rounds halves to even,
		/// e.g. 0.456 gives "46%" and 0.125 gives "12%".
		/// </summary>
		public void SetLoadProgress(double d)
		{
			if (mbShowProgress)
			{
				Device.BeginInvokeOnMainThread(() =>
				 {
					 mProgressBar.Progress = d;
					 mLabelInfo.Text = msInfo + Math.Round(d*100) + "%";
					 if (d >= 1)
					 {
						 buttonOk.IsEnabled = true;
					 }
				 });
			}
		}

		/// <summary>
		/// Pops the top popup without animation and without awaiting, on the calling thread; does
		/// nothing when mbShowProgress is false.
		/// </summary>
		public void EndDialog()
		{
			if (mbShowProgress)
			{
				//关闭对话框
				PopupNavigation.Instance.PopAsync(false);
			}
		}

	}
}
