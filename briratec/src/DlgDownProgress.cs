/*
 * Shows a modal download popup with a title, a red progress bar, an info line with a percentage,
 * and Cancel/OK buttons, then reports the pressed button through IDlgCallback.DlgReturn. BeginShow
 * builds the layout and pushes the page on the main thread. SetLoadProgress updates the bar and
 * the label, and stores the rounded percentage in the public miProgress; it enables OK once
 * progress reaches 1. EndDialog closes the popup. No flag gates these updates: both methods always
 * queue their work on the main thread.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace WelreTix
{
	public class DlgDownProgress: PopupPage
	{
		public interface IDlgCallback
		{
			/// <summary>
			/// Gets the sItem passed to BeginShow as is, and 0 for Cancel or 1 for OK; it is called
			/// only after the popup is popped.
			/// </summary>
			void DlgReturn(string sItem, int iSelected);
		}

		ProgressBar mProgressBar;
		/// <summary>
		/// Last percentage shown, 0–100 for inputs in range; it stays 0 until the first
		/// SetLoadProgress call has run on the main thread.
		/// </summary>
		public int miProgress;
		Label mLabelInfo;
		string msInfo;
		Button buttonOk;

		public void BeginShow(IDlgCallback callback, string title, string Info,
			string strCancel, string strOk, string sItem)
		{
			// Background taps are ignored, so only a button or EndDialog closes the popup.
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
			// Star heights 1, 1, 1, 1.3 for title, bar, info and buttons, so the button row is
			// slightly taller.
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
			// The green box behind rows 2–3 is covered on row 2 by a white box; green remains
			// visible only in the spacing gaps around the buttons.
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
			// The original info text is kept so each progress update replaces the percentage
			// rather than adding to it.
			msInfo = Info;
			mLabelInfo = new Label
			{
				Style = labelStyle,
				Text = Info
			};

			grid.Children.Add(mLabelInfo, 0, 2, 2, 3);

			// A 1000×1000 request makes the button fill the cell the grid gives it.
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

			// With an empty label, Cancel is disabled and has no handler; otherwise a click closes
			// the popup first, then calls back with 0.
			if (strCancel != "")
			{
				buttonCancel.Clicked += async (object sender, EventArgs args) =>
				{
					await PopupNavigation.Instance.PopAsync(false);
					callback.DlgReturn(sItem, 0);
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
					callback.DlgReturn(sItem, 1);
				};
				// OK stays disabled until SetLoadProgress reports d >= 1.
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

			// The push is fire-and-forget on the main thread; any exception is caught and dropped.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					//显示对话框
					PopupNavigation.Instance.PushAsync(this, true);
				}
				catch (Exception ex)
				{
				}
			});
		}

		public void SetLoadProgress(double d)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				mProgressBar.Progress = d;
				// Math.Round rounds halves to even, e.g. d = 0.125 gives 12 and d = 0.456 gives
				// 46.
				miProgress = (int)Math.Round(d * 100);
				mLabelInfo.Text = msInfo + miProgress + "%";
				if (d >= 1)
				{
					buttonOk.IsEnabled = true;
				}
			});
		}

		/// <summary>
		/// Closing is queued on the main thread and awaited there, so EndDialog returns at once; a
		/// failed pop is silently ignored.
		/// </summary>
		public void EndDialog()
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					//关闭对话框
					await PopupNavigation.Instance.PopAsync(false);
				}
				catch (Exception ex)
				{
				}
			});
		}
	}
}
