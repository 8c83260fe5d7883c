/*
 * Shows a scrollable list of notification messages under a green title bar with a back button. The
 * layout is built on first appearance. Building it starts a worker thread that has
 * mPageCanvas.mPageUserBase fetch messages, reads the stored list, and posts one card per entry
 * into InfoStack on the UI thread. GridMessage builds each card from a BroadcastInfos item's
 * title, date and text. mPageCanvas must be set before the page appears.
 */
using System;

using Xamarin.Forms;
using System.Reflection;
using System.Threading;
using Xamarin.Forms.PlatformConfiguration;

namespace WelreTix
{
    public class PageMessage : ContentPage
	{
		public PageCanvas mPageCanvas;
        bool mbInit = false;
        /// <summary>
        /// Created in the constructor so it exists before the worker thread adds cards; it serves
        /// as the scroll view's content.
        /// </summary>
        public StackLayout InfoStack;

		public PageMessage()
		{
			InfoStack = new StackLayout {BackgroundColor = Color.FromHex("F5F5F5"),Padding = 5};

			//页面整体界面会被菜单栏遮住，所以设置成不显示
			NavigationPage.SetHasNavigationBar(this,false);

		}


		

		protected override void OnAppearing()
		{
			// Ensures the grid is built and the message read is started only once, not on every
			// return to the page.
			if (!mbInit)
			{
				var mGridMain = GridMain();
				var mFrameMain = new Frame
				{
					WidthRequest = 1080,
					HeightRequest = 2500,
					HorizontalOptions = LayoutOptions.Center,
					VerticalOptions = LayoutOptions.Center,
					Padding = 0,
					Content = mGridMain,
				};
				base.Content = mFrameMain;

				mbInit = true;
			}

		}


		Grid GridMain()
        {

            Grid mGrid_Main = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            
           
            // Three columns in a 1:6:1 share; the title label spans all three.
            double[] mdbColumns1 = { 1.0,6.0, 1.0 };
			for (int i = 0; i < mdbColumns1.Length; i++)
			{
				mGrid_Main.ColumnDefinitions.Add(new ColumnDefinition
				{
					Width = new GridLength(mdbColumns1[i], GridUnitType.Star)
				});
			}

			// Row 0 (0.8) is an empty green strip, row 1 holds the title and back button, and row
			// 2 (14 parts) holds the message list.
			double[] mdbRows1 = { 0.8, 1.0, 14.0 };
			for (int r = 0; r < mdbRows1.Length; r++)
			{
				mGrid_Main.RowDefinitions.Add(new RowDefinition
				{
					Height = new GridLength(mdbRows1[r], GridUnitType.Star)
				});
			}

            var mStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter {Property = Label.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85)},
                    new Setter {Property = Label.WidthRequestProperty, Value = 260},
                    new Setter {Property = Label.HeightRequestProperty, Value = 37},
                    new Setter {Property = Label.TextColorProperty, Value = Color.White},
                    new Setter {Property = Label.FontSizeProperty, Value = 24},
                    new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter {Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter {Property = Label.PaddingProperty, Value = new Thickness(0,0,0,0)},
                }
            };


			//3.3 界面title
			var mLabelTitle = new Label { Style = mStyle, Text = "系统通知", BackgroundColor = Color.FromRgb(46, 153, 85) };
			// Spans columns 0 to 2 of row 1; the back button added below sits in column 0 of the
			// same row, on top of the label.
			mGrid_Main.Children.Add(mLabelTitle, 0, 3, 1, 2);

			
			//插入图片跳转
			var mAssembly = GetType().GetTypeInfo().Assembly;
			//3.3.3 ImageButton如果添加图片大小不能自适应，改成Image即可
			var mImgGoBack = new ImageButton
			{
				WidthRequest = 40,
				HeightRequest = 40,
				Margin = new Thickness(5),
				BackgroundColor = Color.FromRgb(46, 153, 85),
				Source = ImageSource.FromResource("briratec.Media.main.arrow.png", mAssembly)
			};
			//绘制图标按键
			mGrid_Main.Children.Add(mImgGoBack, 0, 1);
			//3.3.5 添加图标按键事件
			mImgGoBack.Clicked += (sender, args) =>
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					try
					{
						// Pops without animation; errors from navigation are swallowed.
						await Navigation.PopAsync(false);
					}
					catch(Exception e)
					{

					}

				});

			};


			var mSvMessage = new ScrollView
            {
                HeightRequest = 2200,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Content = InfoStack
			};
			
			mGrid_Main.Children.Add(mSvMessage , 0, 3, 2, 3);

			//从本地读取系统通知信息
			Thread thread = new Thread(ReadLoalMessage);
			// The messages are read on this separate thread, and the cards are added later through
			// the UI thread.
			thread.Start();

			return mGrid_Main;
        }
		/// <summary>
		///  从本地读取系统通知信息
		/// </summary>
		public void ReadLoalMessage() {

			// Fetches messages first, then reads the locally stored list; a null list leaves the
			// page empty.
			mPageCanvas.mPageUserBase.GetMessage();


			var list = mPageCanvas.mPageUserBase.LocalmessageRead();
			 if (list == null)
			{
				return;
			}
			Device.BeginInvokeOnMainThread(() =>
			{
				//通过相应的存在list列表中，调用相应的数据，反向添加到记录中
				for (int i = list.Count - 1; i >= 0; i--)
				{
					// Each element must be a BroadcastInfos, because the cast throws otherwise.
					var data = (BroadcastInfos)list[i];
					InfoStack.Children.Add(GridMessage(data));
				}
			});
		}
	
		
		public Grid GridMessage(BroadcastInfos infos)
        {
			Assembly mAssembly = GetType().GetTypeInfo().Assembly;
            // Each card is a fixed 120 high, with three equal rows and columns in a 1:11:5 share.
            var mGrid_Main = new Grid
            {
                HeightRequest = 120,
                BackgroundColor = Color.White,
                Padding = 3
            };


            double[] mdbColumns1 = { 1.0, 11.0, 5.0};
            for (int i = 0; i < mdbColumns1.Length; i++)
            {
                mGrid_Main.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(mdbColumns1[i], GridUnitType.Star)
                });
            }

            double[] mdbRows1 = { 1.0, 1.0, 1.0 };
            // The literal 3 matches the length of mdbRows1.
            for (int r = 0; r < 3; r++)
            {
                mGrid_Main.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(mdbRows1[r], GridUnitType.Star)
                });
            }
            //设置相应的label字体大小（这样用户可以更改字体大小）

            double fFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            string mPngPath = "briratec.U_images.";
            mGrid_Main.Children.Add(new Image
            {
                Source = ImageSource.FromResource(mPngPath + ("icon.oldMessage.png"), mAssembly),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                Aspect = Aspect.AspectFit
            },
                0, 1,0,1);

            mGrid_Main.Children.Add(new Label
            {
                Text = infos.title,
                TextColor = Color.FromHex("#333333"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = fFontSize
            },
                1,2,0,1);

            mGrid_Main.Children.Add(new Label
            {
                Text =infos.date,
                TextColor = Color.FromHex("#999999"),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                FontSize = fFontSize *0.8
            },
                2,3,0,1);

            // The message body spans all three columns across rows 1 and 2, below the icon, title
            // and date.
            mGrid_Main.Children.Add(new Label
            {
                Text = infos.infos,
                TextColor = Color.FromHex("#737373"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                FontSize = fFontSize 
            },
                0,mdbColumns1.Length,1,3);

            return mGrid_Main;
        }

	}
}
