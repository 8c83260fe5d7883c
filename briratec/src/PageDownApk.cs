/*
 * Shows the installed app version and, on Android, the version available on the server, and
 * downloads and installs the newer package. The layout is built once, on first appearance.
 * Building it starts a worker thread that reads the local version, fetches the remote one over
 * HTTP, and enables the download button only when the remote number is larger. The button starts a
 * second thread that opens DlgDownInfo, streams the file while updating its progress, and hands
 * the file to the platform installer. The shared flag mbDownApk marks a running download, and the
 * dialog's cancel choice clears it to stop the download. mPageCanvas must be assigned before the
 * page appears, because both threads read their URLs from it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
//此代码是用网格Grid向界面添加控件
namespace WelreTix
{
	public class PageDownApk : ContentPage,DlgDownInfo.IDlgCallback
	{
		public PageCanvas mPageCanvas;
		bool mbInit = false;
		string mPngPath = "briratec.U_images.";

		Label mLabelCurrentVersionApk;
		Label mLabelVersionForUpdateApk;
		Button mBtnDown;

		/// <summary>
		/// True while a download runs. Setting it false cancels the download, because the copy loop
		/// checks it before each read.
		/// </summary>
		bool mbDownApk;

		/// <summary>
		/// Created once and reused for every download; this page receives the dialog's button
		/// choice through IDlgCallback.
		/// </summary>
		DlgDownInfo mDlgDownInfo = new DlgDownInfo();
		public PageDownApk()
		{
			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void OnAppearing()
		{
			// Keeps the layout from being rebuilt, and the version check from restarting, each
			// time the page reappears.
			if (!mbInit)
			{
				//调用网格界面函数
				var mGridMain = GridMain();


				var mFrameMain = new Frame()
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

		/// <summary>
		/// 软件升级界面
		/// </summary>
		/// <returns></returns>
		public Grid GridMain()
		{

			Assembly assembly = GetType().GetTypeInfo().Assembly;
			var mGridMain = new Grid()
			{
				BackgroundColor = Color.FromRgb(230, 230, 230),
				Margin = new Thickness(0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
			};

			// Five star-sized columns totalling 13 parts. Columns 1 to 3 (2+7+3) hold the picture,
			// and the outer 0.5 columns act as margins.
			double[] mdbColumns1 = {  0.5,   2.0,  7.0, 3.0,0.5	  };
			for (int i = 0; i < mdbColumns1.Length; i++)
			{
				mGridMain.ColumnDefinitions.Add(new ColumnDefinition
				{
					Width = new GridLength(mdbColumns1[i], GridUnitType.Star)
				});
			}
			// Sixteen rows, the first at a 0.8 share; rows are addressed by index below, e.g.
			// current version in row 9, available version in row 11, and the button spanning rows
			// 13 and 14.
			double[] mdbRows1 = { 0.8,1,  1 ,  1 ,  1 ,  1 ,
				1,  1,  1,  1,  1 ,  1 ,  1 ,  1, 1, 1};
			for (int r = 0; r < mdbRows1.Length; r++)
			{
				mGridMain.RowDefinitions.Add(new RowDefinition
				{
					Height = new GridLength(mdbRows1[r], GridUnitType.Star)
				});
			}


			var mStyle = new Style(typeof(Label))
			{
				Setters =
				{
					new Setter {Property = Label.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85) },
					new Setter {Property = Label.WidthRequestProperty, Value = 260 },
					new Setter {Property = Label.HeightRequestProperty, Value = 37 },
					new Setter {Property = Label.TextColorProperty, Value = Color.White },
					new Setter {Property = Label.FontSizeProperty, Value = 24 },
					new Setter {Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
					new Setter {Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
					new Setter {Property = Label.PaddingProperty, Value = new Thickness(0,0,0,0) },
				}
			};



			//3.3   界面title栏
			mGridMain.Children.Add(new Label { Text = "", Style = mStyle },
				0, mdbColumns1.Length, 0, 1);

			//3.3   界面title文本
			var mLabelTitle = new Label { Text = "软件更新", Style = mStyle };
			// On iOS the title text is replaced by a different fixed string.
			if(Device.RuntimePlatform == Device.iOS)
			{
				mLabelTitle.Text = "selvodor";
			}
			mGridMain.Children.Add(mLabelTitle,
				0, mdbColumns1.Length, 1, 2);
			//3.3.4   返回图标

			var mImgBack = new Image
			{
				Source = ImageSource.FromResource(mPngPath + ("icon.goback.png"), assembly),
				BackgroundColor = Color.FromRgb(46, 153, 85),
				Margin = new Thickness(5),
				WidthRequest = 40,
				HeightRequest = 40,

			};

			// The back icon spans columns 0 and 1 of the title row, on top of the left end of the
			// title label.
			mGridMain.Children.Add(mImgBack, 0, 2, 1, 2);
			//3.3.5   添加图标按键事件

			//绑定tab所在标栏下的项事件用GestureRecognizers比较方便；
			var mTapBack = new TapGestureRecognizer();
			mTapBack.Tapped += (s, args) =>
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					try
					{
						// Pops this page without animation; exceptions from navigation are
						// swallowed.
						await Navigation.PopAsync(false);
					}
					catch(Exception ex)
					{

					}

				});
			};
			mImgBack.GestureRecognizers.Add(mTapBack);

			//3.4添加内容 多处跳转用Grid比较方便；


			mGridMain.Children.Add(new Image
			{
				Source = ImageSource.FromResource(mPngPath + ("bigimages.SoftwareupdateLogin.jpg"), assembly),
				Aspect = Aspect.AspectFill
			},
				1, mdbColumns1.Length - 1, 3, 8);//资源图片icon.png工程文件夹，右键-》属性改成EmbeddedResource

			mLabelCurrentVersionApk = new Label()
			{
				FontSize = 24,
				Text = "当前版本：",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
			};
			mGridMain.Children.Add(mLabelCurrentVersionApk,
				0, mdbColumns1.Length, 9, 10);

			// The available-version label and the download button exist only on Android. On other
			// platforms those fields stay null, and later code touches them only inside the same
			// platform check.
			if (Device.RuntimePlatform == Device.Android)
			{
				mLabelVersionForUpdateApk = new Label()
				{
					FontSize = 24,
					Text = "可供升级版本: ",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					TextColor = Color.Green
				};
				mGridMain.Children.Add(mLabelVersionForUpdateApk,
					0, mdbColumns1.Length, 11, 12);

				mBtnDown = new Button()
				{
					Text = "下载",
					FontSize = 24,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					TextColor = Color.White,
					BackgroundColor = Color.Green,
					HeightRequest = 80,
					CornerRadius = 20,
					WidthRequest = 200,
				};
				mBtnDown.Clicked += DownApkNow;
				mGridMain.Children.Add(mBtnDown,
					0, mdbColumns1.Length, 13, 15);

			}


			// Started while the grid is still being built. Its label updates are posted to the UI
			// thread, which works because every label it touches has already been created above.
			DownApk_Before_N();

			return mGridMain;
		}

		/// <summary>
		/// 异步当前安装版本和能升级的版本信息
		/// </summary>
		void DownApk_Before_N()
		{
			Thread thread = new Thread(DownApk_Before_Sub);
			thread.Start();
		}
		void DownApk_Before_Sub()
		{
			// Uses the platform implementation of IInstallApk; if there is none, the check does
			// nothing and the labels keep their default text.
			IInstallApk mInstallApk = DependencyService.Get<IInstallApk>();
			if(mInstallApk ==null)
			{
				return;
			}


			string ver = mInstallApk.GetVersionName();
			
			// Shows the installed version. On Android it also blanks the available version and
			// disables the button until the remote check finishes.
			Device.BeginInvokeOnMainThread(() =>
			{
				mLabelCurrentVersionApk.Text = "当前版本: " + ver;
				if (Device.RuntimePlatform == Device.Android)
				{
					mLabelVersionForUpdateApk.Text = "";
					mBtnDown.IsEnabled = false;
				}

			});
			if (Device.RuntimePlatform == Device.Android)
			{
				string urlUpdateFileNew = mPageCanvas.mUrlApkVer;

				// A blocking HTTP call, made here on the worker thread rather than the UI thread.
				String verNew = HttpWeb.HttpGet(urlUpdateFileNew);

				int iVer = 0;
				int iVerNew = 0;
				// Both strings are parsed as plain integers, and a failed parse leaves 0. With ver
				// "12" and verNew "13" the button is enabled. If verNew cannot be parsed, iVerNew
				// is 0 and the button stays disabled. A dotted local version like "1.2" parses as
				// 0, so any positive remote number enables the button.
				int.TryParse(ver,out iVer);
				int.TryParse(verNew, out iVerNew);


				Device.BeginInvokeOnMainThread(() =>
				{
					mLabelVersionForUpdateApk.Text = "可供升级版本: " + verNew;

					if (iVer < iVerNew)
					{
						mBtnDown.IsEnabled = true;
					}
				});
			}

		}

		private void DownApkNow(object sender, EventArgs e)
		{
			Thread thread = new Thread(DownApk_Sub);
			thread.Start();
		}
		/// <summary>
		/// Runs on its own thread; the mbDownApk check makes a second tap during a running download
		/// return at once.
		/// </summary>
		void DownApk_Sub()
		{
			if(mbDownApk)
			{
				return;
			}
			mbDownApk = true;
			Device.BeginInvokeOnMainThread(() =>
			{
				string sTitle = "下载GCYS软件";
                string sInfo = "GCYS软件已下载 ";
                string sInfo2 = "取消";
                string sInfo3 = "安装";

                // The tag "downapk" comes back in DlgDownInfoReturn and identifies this dialog's
                // button choice.
                mDlgDownInfo.BeginShow(this,sTitle, sInfo, sInfo2, sInfo3,"downapk");
				mDlgDownInfo.SetLoadProgress(0);

			});


			string urlDown = mPageCanvas.mUrlApk;
			IInstallApk mInstallApk = DependencyService.Get<IInstallApk>();
			if(mInstallApk == null)
			{
				return;
			}
			string path = mInstallApk.GetPath();

			path = Path.Combine(path, "briratec");
			// The yyyyMMddHHmmss timestamp prefix gives every download a fresh file name.
			String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "briratec.apk";


			try
			{
				// Blocks this worker thread until the download ends; any exception clears the flag
				// so the user can start again.
				DownApk(urlDown,path,fileName,"").GetAwaiter().GetResult();
			}
			catch (Exception)
			{
				mbDownApk = false;
			}
		}

		/// <summary>
		/// 下载APK
		/// </summary>
		/// <param name="urlDown"></param>
		/// <param name="path"></param>
		/// <param name="fileName"></param>
		/// <param name="sCookie"></param>
		/// <returns></returns>
		public async Task<bool> DownApk(string urlDown, string path, string fileName,string sCookie)
		{

			HttpClient httpClient = new HttpClient();

			if (sCookie!="")
			{
				httpClient.DefaultRequestHeaders.Add("Cookie", sCookie);
			}

			Uri uriDown = new Uri(urlDown);
			// ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed
			// instead of buffered whole in memory.
			using (var responseMessage = await httpClient.GetAsync(uriDown, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
			{
				responseMessage.EnsureSuccessStatusCode();
				HttpContent content = responseMessage.Content;
				if (content == null)
				{
					return false;
				}
				HttpContentHeaders contenryHeader  = content.Headers;
				// what's the total size of the download stream
				if (!contenryHeader.ContentLength.HasValue)
				{
					// Without a Content-Length no progress fraction can be computed, so the method
					// returns false before touching any file; a zero length is handled the same
					// way.
					return false;
				}
				ulong lenFile = (ulong)contenryHeader.ContentLength.Value;

				if (lenFile == 0)
				{
					return false;
				}

				string filePath = Path.Combine(path, fileName);

				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				else
				{
					// Every file already in the download folder is deleted first, so only the
					// package being fetched remains there.
					var files = Directory.GetFiles(path);
					foreach(var file in files)
					{
						File.Delete(file);
					}

					if (File.Exists(filePath))
					{
						File.Delete(filePath);
						Thread.Sleep(10000);
					}

				}



				using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
				{
					using (var download = await content.ReadAsStreamAsync().ConfigureAwait(false))
					{
						int iSizeBuff = 1024 * 4;
						byte[] dataBuff = new byte[iSizeBuff];
						long lenDown = 0;

						while (true)
						{
							// Checked before each 4 KB read, so a cancel from the dialog takes
							// effect within one chunk.
							if (!mbDownApk)
							{
								break;
							}

							int length = download.Read(dataBuff, 0, iSizeBuff);

							if (length <= 0)
							{
								break;
							}

							fs.Write(dataBuff, 0, length);
							fs.Flush();

							lenDown += length;

							if (lenDown > 0)
							{
								if(mDlgDownInfo.IsVisible==false)
								{
									mDlgDownInfo.IsVisible = true;
								}

							}
							// Progress fraction from 0 to 1; e.g. 8192 bytes of a 16384-byte file
							// gives 0.5.
							double val = (1.0 * lenDown) / lenFile;
							mDlgDownInfo.SetLoadProgress(val);


						}
						download.Dispose();
						download.Close();

						fs.Flush();
						fs.Dispose();
						fs.Close();
						Thread.Sleep(1000);



						// If the flag is still true, the loop ended at end of stream rather than
						// by cancel. A cancelled file is deleted and the progress is reset
						// instead.
						if (mbDownApk)
						{
							InstallApkNow(filePath);
						}
						else
						{
							if (File.Exists(filePath))
							{
								File.Delete(filePath);
							}
							mDlgDownInfo.SetLoadProgress(0);
						}

						// Cleared in both cases so the next tap can start a new download.
						mbDownApk = false;
					}
				}
				return true;
			}

		}

		private void InstallApkNow(string mPathName_Apk)
		{

			IInstallApk mInstallApk = DependencyService.Get<IInstallApk>();
			if(mInstallApk !=null)
			{
				// Tries the installer up to five times; after each failed attempt OpenFile is
				// called on the package, and the loop stops at the first success.
				for (int i = 0; i < 5; i++)
				{
					bool bval = mInstallApk.InstallApk(mPathName_Apk);
					if (!bval)
					{
						mInstallApk.OpenFile(mPathName_Apk);
					}

					if (bval)
					{
						break;
					}

				}

			}
		}

		void DlgDownInfo.IDlgCallback.DlgDownInfoReturn(string sItem, int iSelected)
		{
			 if(sItem =="downapk")
			{

				// Index 0 is the left button, labelled cancel in DownApk_Sub. It clears mbDownApk,
				// which stops the copy loop; other choices leave the download running.
				if (iSelected == 0)//左边
				{
					mbDownApk = false;
				}

			}
		}
	}

}
