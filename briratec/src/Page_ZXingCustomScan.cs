/*
 * Full-screen QR scanner with a green header, a back button and a torch toggle. Each ZXing result
 * is trimmed and checked by CheckCode. An accepted code stops analysis, clears the navigation
 * stack to the root page and has mPageCanvas open the detail page with the extracted phone and
 * code. Scanning is switched on in OnAppearing and off in OnDisappearing, so it runs only while
 * the page is visible.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;
using Xamarin.Essentials;
using static System.Convert;
using System.Reflection;

namespace WelreTix
{
	public class Page_ZXingCustomScan : ContentPage
	{
		public PageCanvas mPageCanvas;

		public Page_ZXingCustomScan(PageCanvas pageCanvas)
		{
			mPageCanvas = pageCanvas;

			NavigationPage.SetHasNavigationBar(this, false);

			Grid gridMain = new Grid
			{
				BackgroundColor = Color.FromRgb(242, 240, 247),		// rgb(242, 240, 247)	#F2F0F7
				Margin = new Thickness(0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
			};

			double[] arColumn = { 1, 3, 3, 1, };
			for (int i = 0; i < arColumn.Length; i++)
			{
				gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(arColumn[i], GridUnitType.Star) });
			}

			// Row 1 holds the back button, the title and the torch button. The 10-star row 2 holds
			// the camera view across all four columns.
			double[] arRow = { 0.8, 1, 10, 1, 3 };
			for (int i = 0; i < arRow.Length; i++)
			{
				gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(arRow[i], GridUnitType.Star) });
			}

			var viewTop = new BoxView()
			{
				Color = Color.FromRgb(46, 153, 85),
			};
			gridMain.Children.Add(viewTop, 0, 4, 0, 2);

			var assembly = GetType().GetTypeInfo().Assembly;
			var imgBtnBack = new ImageButton {
				BackgroundColor = Color.FromRgba(46, 153, 85, 180),
				Margin = new Thickness(5, 5, 5, 5),
				WidthRequest = 40,
				HeightRequest = 40,
				Source = ImageSource.FromResource("briratec.Media.main.arrow.png", assembly),
				CornerRadius = 5,
			};
			gridMain.Children.Add(imgBtnBack, 0, 1);
			imgBtnBack.Clicked += (object sender, EventArgs args) =>
			{
				// The pop runs on the main thread, and its exceptions are swallowed. The user
				// centre is opened at once, without waiting for the pop to finish.
				Device.BeginInvokeOnMainThread(async () => { try { await Navigation.PopToRootAsync(false); } catch (Exception) { } });		//Auto Pop All other pages
				pageCanvas.ToPageUserCenter();
			};

			gridMain.Children.Add(new Label { Text = "扫一扫", TextColor = Color.White,
											Margin = new Thickness(5, 5, 5, 5),
											HeightRequest = 40,
											FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
											HorizontalTextAlignment = TextAlignment.Center,
											VerticalTextAlignment = TextAlignment.Center
				},
								1, 3, 1, 2);

			mImgLight = new ImageButton
			{
				BackgroundColor = Color.FromRgba(46, 153, 85, 180),
				Margin = new Thickness(5, 5, 5, 5),
				WidthRequest = 40,
				HeightRequest = 40,
				Source = ImageSource.FromResource("briratec.Media.main.lighting.png", assembly),
				CornerRadius = 5,
			};
			gridMain.Children.Add(mImgLight, arColumn.Length - 1, 1);

			// The icon follows the state returned by LightingAction: lighting2 while the torch is
			// on, lighting otherwise.
			mImgLight.Clicked += (object sender, EventArgs args) =>
			{
				if (LightingAction())
				{
					mImgLight.Source = ImageSource.FromResource("briratec.Media.main.lighting2.png", assembly);
				}
				else
				{
					mImgLight.Source = ImageSource.FromResource("briratec.Media.main.lighting.png", assembly);
				}
			};

			_zxing = new ZXingScannerView
			{
				AutomationId = "zxingScannerView",
			};
			// The handler runs on the scanner's callback; ScanResult moves to the main thread
			// itself before touching UI or navigation.
			_zxing.OnScanResult += (result) => 
				ScanResult(result.ToString().Trim());
			gridMain.Children.Add(_zxing, 0, 4, 2, 3);

			this.Content = gridMain;
		}

		void ScanResult(string str)
		{
			if (CheckCode(out string areaId, out string phone, out string expire, out string code, str))
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					// Analysis stops first, so later frames cannot start more navigation while the
					// pop is in progress.
					_zxing.IsAnalyzing = false;
					try { await Navigation.PopToRootAsync(false); } catch (Exception) { }		//Auto Pop All other pages
					mPageCanvas.ToPageScanMark_ShowDetail(phone, code);
				});
			}
		}

		/// <summary>
		/// Uses the last 64 characters and fails on shorter input. Only three fields are checked:
		/// characters 32–37 must parse as Int32, 41–48 as a date once dashes are added, and 49–59
		/// as Int64. All out values are reset first, so after a false return some may still hold
		/// partial results.
		/// </summary>
		bool CheckCode(out string areaId, out string phone, out string expire, out string code, string str)
		{
			areaId = "";
			expire = "";
			phone = "";
			code = "";

			int len = str.Length;
			if (len < 64)
			{
				return false;
			}
			if (len > 64)
			{
				code = str.Substring(len - 64, 64);
				len = code.Length;
			}
			else
			{
				code = str;
			}

			areaId = code.Substring(32, 6);
			try
			{
				var v = Convert.ToInt32(areaId);
			}
			catch
			{
				return false;
			}

			expire = code.Substring(41, 8);
			// Inserting at 6 before 4 keeps index 4 valid: 12345678 becomes 123456-78 and then
			// 1234-56-78.
			expire = expire.Insert(6, "-").Insert(4, "-");

			try
			{
				DateTime t = Convert.ToDateTime(expire);
			}
			catch
			{
				return false;
			}

			phone = code.Substring(49, 11);
			try
			{
				var v = Convert.ToInt64(phone);
			}
			catch
			{
				return false;
			}

			return true;
		}

		public bool LightingAction()
		{
			// Flips the torch and returns the new state, which the click handler uses to pick the
			// icon.
			_zxing.IsTorchOn = !_zxing.IsTorchOn;

			return _zxing.IsTorchOn;
		}
		
		ZXingScannerView _zxing;
		ImageButton mImgLight;

		protected override void OnAppearing()
		{
			base.OnAppearing();
			_zxing.IsScanning = true;
		}
		protected override void OnDisappearing()
		{
			_zxing.IsScanning = false;

			base.OnDisappearing();
		}
	}

}
