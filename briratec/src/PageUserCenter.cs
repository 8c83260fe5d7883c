/*
 * Builds a user-center screen once, on first appearance: a green star-sized grid with a title,
 * settings icon, avatar, name, phone, VIP expiry banner, last-court and scan buttons, and a bottom
 * tab bar. mPageCanvas, mUserInfo, mHeadimgurl and mCourtEndDate are read while the layout is
 * built and filled, so they must be set before the page appears. ShowUser then runs on a worker
 * thread and posts every control change to the main thread. Taps either call mPageCanvas to switch
 * screens or push the pay page, or the scanner after a camera permission check.
 */
using System;
using System.Reflection;
using Xamarin.Forms;

namespace WelreTix
{
	public class PageUserCenter : ContentPage
	{

		Label Username;
		Label Phonenum;
		ImageButton Userimage;

		public PageCanvas mPageCanvas; //主界面对象
		public PageUserBase mPageUserBase;
		public String mHeadimgurl; //图片url
		public String mNameUser; // 姓名
		public String mPhonenum; // 电话
		public LocalUserInfos mUserInfo; // 登陆信息
		public String mCourtEndDate;


		/// <summary>
		/// Makes OnAppearing build the layout and start ShowUser only on the first appearance;
		/// coming back from a pushed page keeps the existing controls.
		/// </summary>
		bool mbInit = false; // 界面初始化

		/// <summary>
		/// Prefix of embedded resource names; a suffix such as "usericon.defaultAvatar.png"
		/// completes the manifest name.
		/// </summary>
		String mPngPath = "briratec.U_images.";

		public PageUserCenter()
		{
			// The navigation bar is hidden; row 1 of the grid carries the title and settings icon
			// instead.
			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void OnAppearing()
		{
			if (!this.mbInit)
			{
				var gridMain = this.GridMain();


				// A fixed size is requested; the star rows and columns inside share whatever size
				// the frame actually receives.
				Frame buttonView = new Frame
				{
					WidthRequest = 1080,
					HeightRequest = 2500,

					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center,
					Padding = 0,
					Content = gridMain

				};


				this.Content = buttonView;

				this.mbInit = true;

				// ShowUser runs off the UI thread, so it must reach the controls only through
				// BeginInvokeOnMainThread.
				System.Threading.Thread thread = new System.Threading.Thread( new System.Threading.ThreadStart(ShowUser));
				thread.Start();
			}


		}
		void ShowUser()
		{
			Device.BeginInvokeOnMainThread(() => {
				// A null phonenum becomes an empty string; name is assigned as it is.
				this.Phonenum.Text = this.mUserInfo.phonenum ?? ""; //遇到过，Phonenum为空
				this.Username.Text = this.mUserInfo.name;

			}); //在 UI 线程上运行
			ImageSource imagesource = null;

			// A missing or malformed headimgurl makes the Uri constructor throw; the exception is
			// ignored and imagesource stays null.
			if (this.mHeadimgurl != null)
			{
				try
				{
					Uri imageUri = new Uri(this.mUserInfo.headimgurl);
					imagesource = ImageSource.FromUri(imageUri);
				}
				catch (Exception)
				{

				}

			}
			// Falls back to the embedded default avatar whenever no URI source was made.
			if (imagesource == null)
			{
				Assembly assembly = this.GetType().GetTypeInfo().Assembly;
				imagesource = ImageSource.FromResource(this.mPngPath + "usericon.defaultAvatar.png", assembly);
			}
			Device.BeginInvokeOnMainThread(() => {

				this.Userimage.Source = imagesource;

			}); //在 UI 线程上运行
		}

		Grid GridMain()
		{
            // Weight of the last star row: 0 elsewhere, 0.2 on iOS, adding a little space below
            // the tab bar.
            double startH = 0;
            if (Device.RuntimePlatform == Device.iOS)
            {
                startH = 0.2;
            }

            Grid grid = new Grid
			{
				BackgroundColor = Color.FromRgb(46, 153, 85),
				Margin = new Thickness(0, 0),

				RowSpacing = 0,
				ColumnSpacing = 0
			};

			// Eight equal columns and fifteen weighted rows. Off iOS the weights sum to 0.8 + 3×1
			// + 4×1.5 + 5×1 + 1.2 + 0 = 16, so row 4 (1.5) gets 1.5/16 of the height.
			Double[] ColWidth = { 1, 1, 1, 1, 1, 1, 1, 1 };
			Double[] RowHeight = { 0.8, 1, 1, 1, 1.5, 1.5, 1.5, 1.5, 1, 1, 1, 1, 1,1.2,startH};

			for (int i = 0; i < ColWidth.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(ColWidth[i], GridUnitType.Star) });
			}
			for (int i = 0; i < RowHeight.Length; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(RowHeight[i], GridUnitType.Star) });
			}

			//建立Style
			var ls = new Style(typeof(Label))
			{
				Setters = {
					new Setter {
						Property = Label.BackgroundColorProperty,
						Value = Color.FromRgb (46,153,85)
					},
					new Setter {
						Property = Label.TextColorProperty,
						Value = Color.White
					},
					new Setter {
						Property = Label.FontSizeProperty,
						Value = Device.GetNamedSize(NamedSize.Large, typeof(Label))
					},
					new Setter {
						Property = Label.HorizontalTextAlignmentProperty,
						Value = TextAlignment.Center
					},
					new Setter {
						Property = Label.VerticalTextAlignmentProperty,
						Value = TextAlignment.Center
					},
					new Setter {
						Property = Label.PaddingProperty,
						Value = new Thickness(0,0,0,0)
					},
                    new Setter {
                        Property = Label.MarginProperty,
                        Value = new Thickness(20,0,0,0)
                    }
				}
			};
			// Add(view, left, right, top, bottom) uses exclusive ends: the title fills all eight
			// columns of row 1, and row 0 stays empty.
			grid.Children.Add(new Label
			{
				Style = ls,
				Text = "个人中心",
			}
								 , 0, ColWidth.Length, 1, 2);

			//设置按钮
			Assembly assembly = this.GetType().GetTypeInfo().Assembly;
			Image setimage = new Image
			{
				Source = ImageSource.FromResource("briratec.Media.main.setting.png", assembly),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			// The pop is only queued on the main thread, so ToPageSetting is called without
			// waiting for it to finish.
			setimage.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(() =>
				{
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopAsync(false);
						}
						catch (Exception)
						{

						}
					});

					this.mPageCanvas.ToPageSetting();
				})
			});

			// Columns 6 and 7 of row 1, on top of the full-width title label.
			grid.Children.Add(setimage
							, ColWidth.Length - 2, ColWidth.Length, 1, 2);


			//头像
			Userimage = new ImageButton()
			{
				Source = ImageSource.FromResource(mPngPath + "usericon.defaultAvatar.png", assembly),
				HeightRequest = 80,
				WidthRequest = 80,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				CornerRadius = 40,
				Aspect = Aspect.AspectFill
			};

			// The avatar spans columns 0–2 over rows 2 and 3; the name and phone labels stack in
			// columns 3–7 beside it.
			grid.Children.Add(this.Userimage, 0, 3, 2, 4);

			//用户名
			this.Username = new Label()
			{
				TextColor = Color.FromHex("#FFFFFF"),
				Text = "用户名",
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,

				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),

			};

			grid.Children.Add(this.Username
						   , 3, 8, 2, 3);

			//手机号
			this.Phonenum = new Label()
			{
				Text = "手机号：暂无",
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
				TextColor = Color.FromHex("#FFFFFF"),
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Start,

			};

			grid.Children.Add(this.Phonenum
						   , 3, 8, 3, 4);


			//VIP
			String adate = this.mCourtEndDate + " 到期";

			// mCourtEndDate is read only here, while the grid is built, so a later change does not
			// update the banner text.
			Frame button3 = new PageUserCenter_FrameButton2("briratec.Media.main.vipuser.png", adate);

			button3.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(() =>
				{

					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							PageUserPay pageUserPay = new PageUserPay();
							await Navigation.PushAsync(pageUserPay, false);

						}
						catch (Exception)
						{

						}
					});


				})
			});
			// The banner takes the full width of row 4.
			grid.Children.Add(button3
							, 0, 8, 4, 5);


			//上球场
			int a = 5;
			// The last-court and scan buttons split row a (5), four columns each.
			Frame button2 = new PageUserCenter_FrameButton(this.mPngPath+"icon.prevCourt.png", "上次球场");

			button2.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(() =>
				{

					String strId = "";
					String strname = "";
					String strnickname = "";
					// courtNow.b must hold "id,name,nickname". For example, "12,Park,Court A"
					// gives three parts and opens court 12. A fourth comma, a different field
					// count, or an empty id or name makes the tap do nothing.
					String[] strValue = MyTool.LocalReadData(System.IO.Path.Combine (mPageCanvas.mLocalAppDataPath,"courtNow.b")).Split(',');
					if (strValue.Length == 3)
					{
						strId = strValue[0];
						strname = strValue[1];
						strnickname = strValue[2];

					}

					if (strId != "" && strname != "")
					{
						Device.BeginInvokeOnMainThread(async () =>
						{
							try
							{
								// The pop to root is only queued, so the court detail request
								// below does not wait for it.
								await Navigation.PopToRootAsync(false);

							}
							catch (Exception)
							{

							}
						});

						mPageCanvas.ToPageCourtDetail_FromCourtList(strId, strname, strnickname,true);
					}

				})
			});
			grid.Children.Add(button2
							, 0, 4, a, a + 1);

			//扫一扫
			Frame button = new PageUserCenter_FrameButton(this.mPngPath + "icon.scan.png", "扫一扫");

			button.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(() =>
				{
					ToScanMark();
				})
			});
			grid.Children.Add(button
							, 4, 8, a, a + 1);


			//切换 球场、主页
			Grid grid1 = this.User_Main_Navigation();
			grid.Children.Add(grid1
							, 0, ColWidth.Length, RowHeight.Length - 2, RowHeight.Length - 1);

			return grid;
		}

		/// <summary>
		/// The scan page opens only when the camera permission ends up granted; otherwise the tap
		/// does nothing.
		/// </summary>
		private async void ToScanMark()
        {
            if (await this.CheckPerssion())
            {
				Page_ZXingCustomScan page = new Page_ZXingCustomScan(mPageCanvas);

				await Navigation.PushAsync(page);
			}
        }

		async System.Threading.Tasks.Task<Boolean> CheckPerssion()
        {
			var permissions = Plugin.Permissions.CrossPermissions.Current;

			// The user is prompted only when the permission is not yet granted. Any final status
			// other than Granted, such as Denied, returns false.
			var status = await permissions.CheckPermissionStatusAsync<Plugin.Permissions.CameraPermission>();
			if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
			{
				status = await permissions.RequestPermissionAsync<Plugin.Permissions.CameraPermission>();

			}

			if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
				return true;
            }
			else
            {
				return false;
            }
		}
		/// <summary>
		/// Bottom tab bar with two equal columns. The left icon navigates away; the right icon has
		/// no tap handler.
		/// </summary>
		public Grid User_Main_Navigation()
		{


			Assembly assembly = this.GetType().GetTypeInfo().Assembly;
			Grid grid = new Grid
			{
				BackgroundColor = Color.White,
				Margin = new Thickness(0, 0),

				RowSpacing = 0,
				ColumnSpacing = 0,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};
			Image imagelist = new Image
			{
				Source = ImageSource.FromResource(mPngPath+"icon.Nhomepage.png", assembly),
				BackgroundColor = Color.White,
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 60
			};

			Image imageuser = new Image
			{
				Source = ImageSource.FromResource(mPngPath+"icon.YPerCen.png", assembly),
				BackgroundColor = Color.White,
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 60
			};

			Double[] ColWidth = { 1, 1 };


			for (int i = 0; i < ColWidth.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(ColWidth[i], GridUnitType.Star) });
			}



			grid.Children.Add(imagelist
							, 0, 1, 0, 1);

			grid.Children.Add(imageuser
							, 1, 2, 0, 1);

			//点击切换
			imagelist.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(() =>
				{
					Device.BeginInvokeOnMainThread(async () =>
					{
						try
						{
							await Navigation.PopToRootAsync(false);

						}
						catch (Exception)
						{

						}
					});

					// Same pattern as the settings icon: queue the pop to root, then ask
					// mPageCanvas for the province list.
					this.mPageCanvas.ToPageProvinceList();
				})
			});

			return grid;
		}


	}

	/// <summary>
	/// A rounded light-grey card. The 60×60 icon sits in the left third and the centered black
	/// label in the right two thirds, from the 1:2 column weights.
	/// </summary>
	public class PageUserCenter_FrameButton : Frame
	{

		public PageUserCenter_FrameButton(string imageStr, string text)
		{

			this.BackgroundColor = Color.FromRgb(240, 240, 240);
			this.CornerRadius = 15;
			this.Padding = new Thickness(0, 0);
			this.Margin = new Thickness(15, 5);


			Double[] ColWidth = { 1,2 };
			Double[] RowHeight = { 1 };
			Grid grid = new Grid
			{
				BackgroundColor = Color.FromRgba(230,230,230,0),
				Margin = new Thickness(0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill
			};

			for (int i = 0; i < ColWidth.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(ColWidth[i], GridUnitType.Star) });
			}
			for (int i = 0; i < RowHeight.Length; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(RowHeight[i], GridUnitType.Star) });
			}

			Assembly assembly = this.GetType().GetTypeInfo().Assembly;
			//图片
			Image imgsos = new Image
			{
				Source = ImageSource.FromResource(imageStr, assembly),
				WidthRequest=60,
				HeightRequest=60,
				Margin=3
			};

			grid.Children.Add(imgsos
							, 0, 0);

			//文字
			Label labelColorText = new Label
			{
				Text = text,
				TextColor = Color.Black,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
			};

			grid.Children.Add(labelColorText,  1, 0);
			this.Content = grid;
		}
	}
	/// <summary>
	/// A transparent banner whose image and white label share the single cell. The label is drawn
	/// over the image and indented 70 units from its left edge.
	/// </summary>
	public class PageUserCenter_FrameButton2 : Frame
	{

		public PageUserCenter_FrameButton2(string imageStr, string text)
		{

			// Alpha 0: the green is fully transparent, so the parent grid's background shows.
			this.BackgroundColor = Color.FromRgba(46, 153, 85,0);

			this.Padding = new Thickness(0, 0);
			this.Margin = new Thickness(15, 5);


			Double[] ColWidth = {1 };
			Double[] RowHeight = { 1 };
			Grid grid = new Grid
			{
				BackgroundColor = Color.FromRgba(230, 230, 230, 0),
				Margin = new Thickness(0, 0),
				Padding = new Thickness(0,0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			for (int i = 0; i < ColWidth.Length; i++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(ColWidth[i], GridUnitType.Star) });
			}
			for (int i = 0; i < RowHeight.Length; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(RowHeight[i], GridUnitType.Star) });
			}

			Assembly assembly = this.GetType().GetTypeInfo().Assembly;
			//图片
			Image imgsos = new Image
			{
				Source = ImageSource.FromResource(imageStr, assembly),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin=0
			};

			grid.Children.Add(imgsos
							, 0, 0);

			//文字
			Label labelColorText = new Label
			{
				Text = text,
				TextColor = Color.White,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
				Margin=new Thickness(70,0,10,0)
			};

			grid.Children.Add(labelColorText, 0, 0);
			this.Content = grid;
		}
	}
}
