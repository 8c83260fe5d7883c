/*
 * Shows a confirmation page for a scanned referral code. The referrer's phone number appears
 * masked, and the confirm button posts the code to the server on a background thread. The result
 * is reported in a DlgShowInfo dialog hosted on mPageCanvas. The constructor only stores the phone
 * and code, and the layout is built on the first appearance. The back button pushes a new scanner
 * page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Threading;
using System.Net.Http;
using System.Reflection;
using Newtonsoft.Json;

namespace WelreTix
{
    public class PageScanMark_ShowDetail : ContentPage
    {
		/// <summary>
		/// Supplies the HTTP helper, the login cookie and the dialog host. The constructor does not
		/// set it, so whoever creates the page must assign it before the confirm button is pressed.
		/// </summary>
		public PageCanvas mPageCanvas;
		/// <summary>
		/// Makes OnAppearing build the page content only the first time the page appears, not again
		/// each time it is shown.
		/// </summary>
		bool mbInit;
		string msCode;
		string mPhone = "";

		public PageScanMark_ShowDetail(string phone, string sCode)
		{
			mPhone = phone;
			msCode = sCode;

			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void OnAppearing()
		{
			if (!mbInit)
			{
				var child = GridMain();
				var frameMain = new Frame { WidthRequest = 1080, HeightRequest = 2500, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Padding = 0, Content = child };
				this.Content = frameMain;

				mbInit = true;
			}
		}

		Grid GridMain()
		{
			var gridMain = new Grid
			{
				BackgroundColor = Color.FromRgb(242, 240, 247),		// rgb(242, 240, 247)	#F2F0F7
				Margin = new Thickness(0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
			};

			// Star widths 1:2:4:1 make eight parts. The label pair (columns 0–1) gets 3/8 of the
			// width, the value pair (columns 2–3) gets 5/8, and the button span (columns 1–2) gets
			// 6/8.
			double[] arColumn = { 1, 2, 4, 1, };
			for (int i = 0; i < arColumn.Length; i++)
			{
				gridMain.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(arColumn[i], GridUnitType.Star) });
			}

			// Seventeen star rows. Rows 0–1 hold the green header, row 3 the referrer line and row
			// 5 the confirm button; the other rows are spacing. On iOS the last row grows from 0.2
			// to 1.
			double[] arRow = { 0.8, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0.2 };
			if (DeviceInfo.Platform == DevicePlatform.iOS)
			{
				arRow[arRow.Length - 1] = 1;
			}
			for (int i = 0; i < arRow.Length; i++)
			{
				gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(arRow[i], GridUnitType.Star) });
			}

			var viewTop = new BoxView()
			{
				Color = Color.FromRgb(46, 153, 85),
			};
			// The green box spans all four columns over rows 0–1. The empty label fills row 0 and
			// the title label fills row 1.
			gridMain.Children.Add(viewTop, 0, 4, 0, 2);
			gridMain.Children.Add(new Label { Text = "", BackgroundColor = Color.FromRgb(46, 153, 85), HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center },
								0, 4, 0, 1);
			gridMain.Children.Add(new Label { Text = "扫一扫", TextColor = Color.White, BackgroundColor = Color.FromRgb(46, 153, 85),
											FontSize = 24, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center },
								0, 4, 1, 2);
			var assembly = GetType().GetTypeInfo().Assembly;
			var imgBtnBack = new ImageButton {
				BackgroundColor = Color.FromRgb(46, 153, 85),
				Margin = new Thickness(5, 5, 5, 5),
				WidthRequest = 40,
				HeightRequest = 40,
				Source = ImageSource.FromResource("briratec.Media.main.arrow.png", assembly),
			};
			gridMain.Children.Add(imgBtnBack, 0, 1);
			imgBtnBack.Clicked += (object sender, EventArgs args) =>
			{
				ToScanMark();
			};

			// The large named label size is shared by both label styles and the button style, so
			// all the text is the same size.
			double m = Device.GetNamedSize(NamedSize.Large, typeof(Label));
			var style_Left = new Style(typeof(Label))
			{
				Setters = {
					new Setter { Property = Label.FontSizeProperty, Value = m},
					new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End},
					new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
					new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 5, 0) },
					new Setter { Property = Label.TextColorProperty, Value = Color.Black },
				},
			};
			var style_Right = new Style(typeof(Label))
			{
				Setters = {
					new Setter { Property = Label.FontSizeProperty, Value = m},
					new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start},
					new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
					new Setter { Property = Label.PaddingProperty, Value = new Thickness(5, 0, 0, 0) },
					new Setter { Property = Label.TextColorProperty, Value = Color.Black },
				},
			};

			var label_Referrer = new Label { Style = style_Left, Text = "推荐人:" };
			gridMain.Children.Add(label_Referrer, 0, 2, 3, 4);

			// Masks the fourth to seventh characters, so 12345678901 becomes 123****8901. This
			// needs at least 7 characters; the scanner page extracts 11.
			var label_ReferrerInfo = new Label { Style = style_Right, Text = mPhone.Substring(0, 3) + "****" + mPhone.Substring(7) };
			gridMain.Children.Add(label_ReferrerInfo, 2, 4, 3, 4);

			var styleBtn = new Style(typeof(Button))
			{
				Setters = {
					new Setter { Property = Button.FontSizeProperty, Value = m},
					new Setter { Property = Button.HorizontalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Button.VerticalOptionsProperty, Value = LayoutOptions.Center },
					new Setter { Property = Button.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },

					new Setter { Property = Button.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85) },
					new Setter { Property = Button.CornerRadiusProperty, Value = 20 },
					new Setter { Property = Button.WidthRequestProperty, Value = 300 },
					new Setter { Property = Button.HeightRequestProperty, Value = 40 },
				},
			};
			var btnSub = new Button { Style = styleBtn, Text = "确定", TextColor = Color.White};
			gridMain.Children.Add(btnSub, 1, 3, 5, 6);
			// Each press starts a new thread, so the blocking HTTP call in ActiveCodeSub does not
			// stall the UI, and repeated presses send repeated requests.
			btnSub.Clicked += (object sender, EventArgs e) =>
			{
				Thread th = new Thread(ToActive);
				th.Start();
			};

			return gridMain;
		}

		/// <summary>
		/// Maps the result of ActiveCodeSub to a dialog. Codes 1 and 0 show fixed texts tagged
		/// ActiveCodeOk, and 403 shows a re-login text tagged ActiveCodeError. Any other value
		/// shows the server text from sOut with no tag.
		/// </summary>
		void ToActive()
		{
			string sOut = "";
			int iRes = ActiveCodeSub(ref sOut);
			if (iRes == 1)
			{
				var pageMsg = new DlgShowInfo();
				pageMsg.BeginShow(mPageCanvas, "", "绑定成功", "", "", "确定", "ActiveCodeOk");
			}
			else if (iRes == 0)
			{
				var pageMsg = new DlgShowInfo();
				pageMsg.BeginShow(mPageCanvas, "", "已绑定推荐人，请勿重复绑定", "", "", "确定", "ActiveCodeOk");
			}
			else if (iRes == 403)
			{
				var pageMsg = new DlgShowInfo();
				pageMsg.BeginShow(mPageCanvas, "", "需要重新登录", "", "", "确定", "ActiveCodeError");
			}
			else
			{
				var pageMsg = new DlgShowInfo();
				pageMsg.BeginShow(mPageCanvas, "", sOut, "", "", "确定", "");
			}
		}

		/// <summary>
		/// Request body, serialised as a JSON object whose single code property carries the scanned
		/// code.
		/// </summary>
		public class ActiveCodeModel
		{
			public string code { get; set; }
		}
		/// <summary>
		/// 扫描绑定推荐人
		/// </summary>
		/// <returns>激活状态，1成功，0失败，403需要重新登录</returns>
		int ActiveCodeSub(ref string sOut)
		{
			var model = new ActiveCodeModel()
			{
				code = msCode,
			};
			var jsonIn = JsonConvert.SerializeObject(model);
			// Blocking POST through the shared user page with the stored cookie; the JSON reply is
			// parsed as ResultMsg.
			var jsonOut = mPageCanvas.mPageUserBase.MyHttp("POST", "api/BRIRATECActiveCode", jsonIn, 10, mPageCanvas.LocalCookie);
			var resMsg = JsonConvert.DeserializeObject<ResultMsg>(jsonOut);

			// A nonzero returncode or missing data is not a success. sOut becomes returnmsg and
			// data joined by ", ", or a generic error text if both are empty. Then 403 returns
			// 403, any other nonzero code returns -1, and returncode 0 with null data returns 0,
			// which ToActive reports as an already-bound referrer.
			if (resMsg.returncode != 0 || resMsg.data == null)
			{
				string sMsg = "";
				if (resMsg.returnmsg != null)
					sMsg += resMsg.returnmsg;
				if (resMsg.data != null)
				{
					if (sMsg != "")
						sMsg += ", ";
					sMsg += resMsg.data.ToString();
				}
				if (sMsg != "")
					sOut = sMsg;
				else
					sOut = "错误";
				if (resMsg.returncode == 403)
				{
					return 403;
				}
				if (resMsg.returncode != 0)
				{
					return -1;
				}
				return 0;
			}
			else
			{
				// Returns 1; sOut holds the data text, but ToActive does not display it on this
				// path.
				sOut = resMsg.data.ToString();
				return 1;
			}
		}
		
		/// <summary>
		/// Pushes a fresh scanner page instead of popping. The scanner page clears the stack back
		/// to the root once it accepts a code.
		/// </summary>
		async void ToScanMark()
		{
			var page = new Page_ZXingCustomScan(mPageCanvas);
			await Navigation.PushAsync(page);
		}
	}
}
