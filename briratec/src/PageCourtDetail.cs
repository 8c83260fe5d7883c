/*
 * Shows the details of one court chosen elsewhere and lets the user enter it or go back to a list.
 * The caller fills the public fields (id, name, end date, mPageCanvas and the visibility flags)
 * before the page first appears. OnAppearing then builds the layout once, loads a cached picture
 * from the court's folder, and marks the page expired if the end date has passed. Other code later
 * calls the public Set... and progress methods from any thread; they queue their changes to the UI
 * thread and re-run OverTime, so an expired court keeps its enter button disabled. ToThisCourt_Sub
 * records the chosen court in courtNow.b and hands control back to mPageCanvas.
 */
using ZXing;
using System;
using Xamarin.Forms;
using ZXing.QrCode;
using System.Net.Http;
using Plugin.Geolocator.Abstractions;
using Plugin.Geolocator;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Converters;
using System.Reflection;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Newtonsoft.Json.Linq;

namespace WelreTix
{
    public class PageCourtDetail : ContentPage
    {
        /// <summary>
        /// Name, id and end-date text of the court shown. The caller sets them before the page
        /// first appears, because OnAppearing reads them only once. mCourtId also names the court's
        /// data folder.
        /// </summary>
        public string mCourtName ;
        public string mCourtId ;
        public string mCourtEndDate;

        /// <summary>
        /// Guards OnAppearing so the layout is built and filled only on the first appearance; later
        /// appearances keep the existing controls and state.
        /// </summary>
        private bool mbInit = false;
        /// <summary>
        /// Copied onto the back button's visibility in OnAppearing; OverTime and
        /// SetButtonBackToCourtListEnable can still force the button visible.
        /// </summary>
        public bool mbBackToCourtListButtonVisible = true;
        /// <summary>
        /// Drives mButtonToThisCourt.IsEnabled, not its visibility.
        /// </summary>
        public bool mbToThisCourtButtonVisible = true;


        // 路径变量
        private string mLocalAppDataPath;//数据文件路径集合
        /// <summary>
        /// Folder for this court's files: LocalApplicationData combined with mCourtId.
        /// </summary>
        private string mPathCourt;

        //-------------------------

        ProgressBar mProgressBar;
        Label mLabelCurrentNameCourt;
        Label mLabelCurrentEndDate;

        /// <summary>
        /// Shared by the expiry notice and the download status text: BeginShowProgressBar and
        /// ShowProgress overwrite its text, and EndShowProgressBar hides it.
        /// </summary>
        Label mLabelOverTime;

        private ImageButton mbtnCourtImg;
        Button mButtonToThisCourt;
        public ImageButton mButtonBackToCourtList;

        /// <summary>
        /// Must be set before use: the back button, ToThisCourt_Sub and the image load in
        /// OnAppearing all call into it.
        /// </summary>
        public PageCanvas mPageCanvas = null;

        public bool mbFromCanvas = false;

        /// <summary>
        /// Set in OnAppearing when the end date has passed; ToThisCourt_Sub refuses to navigate
        /// while it is true.
        /// </summary>
        public bool mbOverTime = false;

        /// <summary>
        /// Chooses where the back button returns to, and whether SetButtonToThisCourtEnable enters
        /// the court at once.
        /// </summary>
        public bool mbFromProvinceList = false;

        public PageCourtDetail()
        {
            // Hide Title bar
            NavigationPage.SetHasNavigationBar(this, false);
        }


        protected override void OnAppearing()
        {
            if (!mbInit)
            {
                mbInit = true;

                // GridMain must run first, since it creates every control field that the following
                // lines write to.
                Grid gridMain = GridMain();

                {
                    Frame frame = new Frame();
                    frame.WidthRequest = 1080;
                    frame.HeightRequest = 2500;
                    frame.HorizontalOptions = LayoutOptions.Center;
                    frame.VerticalOptions = LayoutOptions.Center;
                    frame.Padding = 0;
                    frame.Content = gridMain;
                    this.Content = frame;
                }

                mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // For example, court id "A1" gives "<LocalApplicationData>/A1", and the cached
                // picture is then looked up as "000.j" inside it.
                mPathCourt = Path.Combine(mLocalAppDataPath, mCourtId);

                {
                    string sim = Path.Combine(mPathCourt, "000" + ".j");
                    // Only when that file exists is the default logo replaced with the image that
                    // mPageCanvas.GetImageSource_j returns for it.
                    if (File.Exists(sim))
                    {
                        ImageSource imageSource =mPageCanvas.GetImageSource_j(sim);

                        mbtnCourtImg.Source = imageSource;
                    }
                }

                mLabelCurrentNameCourt.Text = mCourtName;
                mLabelCurrentEndDate.Text = "有效期至：" + mCourtEndDate;
                mButtonBackToCourtList.IsVisible = mbBackToCourtListButtonVisible;
                mButtonToThisCourt.IsEnabled = mbToThisCourtButtonVisible;

                {
                    DateTime dt = DateTime.Now;
                    DateTime dd = new DateTime(0);
                    // Appending 23:59:59 keeps the end date valid through its last second. If
                    // parsing fails, TryParse leaves dd at DateTime.MinValue, so any current time
                    // is later and the page is marked expired.
                    DateTime.TryParse(mCourtEndDate + " 23:59:59", out dd);

                    // Expiry is applied after the enable flag was copied onto the button above, so
                    // OverTime overrides it.
                    if(dt > dd )
                    {
                        mbOverTime = true;
                        OverTime();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the expired state: shows the notice, forces the back button visible and disables
        /// entering the court. It does nothing while mbOverTime is false, so callers can run it
        /// after every enable without checking first.
        /// </summary>
        void OverTime()
        {
            if(mbOverTime)
            {
                mLabelOverTime.Text = "有效期已过，不能继续使用，请升级软件并付费延长使用期";
                mLabelOverTime.IsVisible = true;
                mButtonBackToCourtList.IsVisible = true;
                mButtonToThisCourt.IsEnabled = false;
            }
        }

        /// <summary>
        /// Called once the court's image is ready, possibly off the UI thread. The flag is set at
        /// once and the control changes are queued to the UI thread. OverTime runs after enabling,
        /// so an expired court ends up disabled again. The empty catch discards any exception, such
        /// as when OnAppearing has not yet built the controls.
        /// </summary>
        public void SetButtonToThisCourtEnable(ImageSource source)
        {
            mbToThisCourtButtonVisible = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    mbtnCourtImg.Source = source;
                    mButtonToThisCourt.IsEnabled = mbToThisCourtButtonVisible;

                    OverTime();
                }
                catch (Exception)
                {
                }
            });
        }
        /// <summary>
        /// Same as the overload above, without changing the image.
        /// </summary>
        public void SetButtonToThisCourtEnable()
        {
            mbToThisCourtButtonVisible = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    mButtonToThisCourt.IsEnabled = mbToThisCourtButtonVisible;

                    OverTime();
                }
                catch (Exception)
                {
                }
            });

            // The flag was set just above, so this reduces to mbFromProvinceList: when the page
            // was reached from the province list, the court is entered straight away. The call
            // runs on the caller's thread, not inside the queued block, and ToThisCourt_Sub still
            // returns early if the court has expired.
            if( mbFromProvinceList &&  mbToThisCourtButtonVisible)
            {
                ToThisCourt_Sub();
            }
        }
        /// <summary>
        /// Only ever shows the back button; the empty catch discards failures such as the controls
        /// not yet being built.
        /// </summary>
        public void SetButtonBackToCourtListEnable()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    mButtonBackToCourtList.IsVisible = true;
                }
                catch (Exception)
                {
                }
            });                           
        }

        #region METHOD GridMain

        private Grid GridMain()
        {
            Grid gridMain = new Grid()
            {
                BackgroundColor = Color.FromRgb(230,230,230),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };
            // Three star columns in the ratio 1:6:1, so the middle column gets 6/8 of the width.
            foreach (double size in new double[] { 1,6,1 })
            {
                gridMain.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(size, GridUnitType.Star),
                });
            }
            // Sixteen rows: a 0.8-star strip on top and fifteen 1-star rows, 15.8 stars in all.
            // Children.Add(view, left, right, top, bottom) treats right and bottom as exclusive,
            // so (0, 3, 1, 2) spans all columns in row 1.
            foreach (double size in new double[] { 0.8, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 })
            {
                gridMain.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(size, GridUnitType.Star),
                });
            }

            // Row 0 is an empty green band across the full width.
            gridMain.Children.Add(new Label() { Text = "" , BackgroundColor = Color.FromRgb(46,153,85) }, 0, 3, 0, 1);

            // Title and button text use 1.1 times the platform's Large named font size.
            var dataPickerFontSize = 1.1 * Device.GetNamedSize(NamedSize.Large, typeof(Font));
            {
                var styleLabel = new Style(typeof(Label))
                {
                    Setters = {
                        new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(46,153,85) },
                        new Setter { Property = Label.TextColorProperty, Value = Color.White},
                        new Setter { Property = Label.FontSizeProperty, Value = dataPickerFontSize }, 
                        new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },
                    }
                };
                gridMain.Children.Add(new Label() { Style = styleLabel, Text = "球场详情",BackgroundColor = Color.FromRgb(46,153,85)}, 0, 3, 1, 2);
            }

            var assembly = (typeof(PageCourtDetail)).GetTypeInfo().Assembly;
            mButtonBackToCourtList = new ImageButton()
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(5, 5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.main.arrow.png", assembly),
            };
            // Placed in column 0, row 1, on top of the full-width title label in the same row.
            gridMain.Children.Add(mButtonBackToCourtList, 0, 1);
            mButtonBackToCourtList.Clicked += (object sender, EventArgs args) =>
            {
                // The pop is awaited before routing, so mPageCanvas opens the next list only after
                // the stack has been popped to root. A failed pop is ignored, and routing still
                // happens.
                Device.BeginInvokeOnMainThread(async () => {
                    // UI changes go here 
                    try
                    {
                        await this.Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    { }

                    if( mbFromProvinceList )
                    {
                        // Goes back to the province list when the detail page was opened from it;
                        // otherwise goes to the court list with two empty arguments.
                        mPageCanvas.ToPageProvinceList();
                    }
                    else
                    {
                        mPageCanvas.ToPageCourtList("","");
                    }                    
                });
            };

            var styleLabelA = new Style(typeof(Label))
            {
                Setters = {
                        new Setter { Property = VisualElement.WidthRequestProperty, Value = 100 },
                        new Setter { Property = Label.TextColorProperty, Value = Color.Black},
                        new Setter { Property = Label.FontSizeProperty, Value = 26 },
                        new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },
                    }
            };
            mLabelCurrentNameCourt = new Label() { Style = styleLabelA, Text = "", Margin = 5};
            // The court name spans rows 2–3. The image below takes rows 4–9, the end date row 10,
            // the notice rows 11–12 and the enter button rows 13–14, leaving row 15 empty.
            gridMain.Children.Add(mLabelCurrentNameCourt, 0, 3, 2, 4);

            var assembly1 = (typeof(PageCourtDetail)).GetTypeInfo().Assembly;
            mbtnCourtImg = new ImageButton()
            {
                BackgroundColor = Color.FromRgba(200, 200, 200,85),
                Source = ImageSource.FromResource("briratec.Media.main.logo.png", assembly1),
                Aspect = Aspect.Fill,
            };
            // Starts as the embedded logo resource; OnAppearing or
            // SetButtonToThisCourtEnable(ImageSource) may replace it.
            gridMain.Children.Add(mbtnCourtImg, 0, 3, 4, 10);

            mLabelCurrentEndDate = new Label() { Style = styleLabelA, Text = ""};
            mLabelCurrentEndDate.Margin = new Thickness(5, 5);
            mLabelCurrentEndDate.TextColor = Color.Red;
            gridMain.Children.Add(mLabelCurrentEndDate, 0, 3, 10, 11);


            mLabelOverTime = new Label() { Style = styleLabelA, Text = "" };
            mLabelOverTime.Margin = new Thickness(5, 5);
            mLabelOverTime.TextColor = Color.Red;
            mLabelOverTime.IsVisible = false;
            // Hidden until OverTime or BeginShowProgressBar shows it.
            gridMain.Children.Add(mLabelOverTime, 0, 3, 11, 13);

            mProgressBar = new ProgressBar
            {
                Margin = new Thickness(5, 0, 5, 0),
                Progress = 0.0,
                HeightRequest = 8,
                ProgressColor = Color.Red,
                IsVisible = false,
            };

            // Sits in the middle column of row 11, overlapping the top of mLabelOverTime, so the
            // bar and the download text show together.
            gridMain.Children.Add(mProgressBar, 1, 2, 11, 12);

            var styleLabel2 = new Style(typeof(Button))
            {
                Setters = {
                        new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(46,153,85) },
                        new Setter { Property = Button.CornerRadiusProperty, Value = 5 },
                        new Setter { Property = Button.BorderWidthProperty, Value = 3 },
                        new Setter { Property = Button.TextColorProperty, Value = Color.White},
                        new Setter { Property = Button.FontSizeProperty, Value = dataPickerFontSize },
                        new Setter { Property = View.HorizontalOptionsProperty, Value =LayoutOptions.Center },
                        new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                         new Setter { Property = Button.PaddingProperty, Value = new Thickness(0, 0, 0, 0)},
                    }
            };
            // Starts disabled; OnAppearing and the SetButtonToThisCourtEnable methods decide when
            // it is enabled.
            mButtonToThisCourt = new Button() { Style = styleLabel2, Margin = new Thickness(10,0,10,10) , Text = "进入球场", WidthRequest = 180, HeightRequest = 60 ,
                IsEnabled = false};
            gridMain.Children.Add(mButtonToThisCourt, 0, 3, 13, 15);
            mButtonToThisCourt.Clicked += ToThisCourt;

            return gridMain;
        }
        #endregion

        /// <summary>
        /// Each of the three progress methods queues its change to the UI thread, so a download
        /// running elsewhere can call them directly. In ShowProgress, d is the fraction done, from
        /// 0 to 1, and str is appended to the fixed label text.
        /// </summary>
        public void BeginShowProgressBar()
        {
            Device.BeginInvokeOnMainThread(() => {
                mProgressBar.IsVisible = true;
                mLabelOverTime.IsVisible = true;
                mLabelOverTime.Text = "球场数据下载 ";
            });
        }
        public void ShowProgress( double d, string str)
        {
            Device.BeginInvokeOnMainThread(() => {
                mProgressBar.Progress = d;
                mLabelOverTime.Text = "球场数据下载 " + str;
            });            
        }
        public void EndShowProgressBar()
        {
            Device.BeginInvokeOnMainThread(() => {
                mProgressBar.IsVisible = false;
                mLabelOverTime.IsVisible = false;
            });
        }

        void ToThisCourt(object sender, System.EventArgs e)
        {
            ToThisCourt_Sub();
        }

        public void ToThisCourt_Sub()
        {
            // An expired court is never entered, whether the call comes from the button or from
            // SetButtonToThisCourtEnable.
            if(mbOverTime)
            {
                return;
            }			    

            // Records the chosen court as "id,name,endDate" in courtNow.b under
            // mPageCanvas.mLocalAppDataPath, before any navigation.
            var applicationDataFolder = System.IO.Path.Combine(mPageCanvas.mLocalAppDataPath, "courtNow.b");
            MyTool.LocalWriteData(mCourtId + "," + mCourtName + "," + mCourtEndDate, applicationDataFolder);

            // Pops only this page, then makes the canvas grid visible once the pop has finished or
            // failed.
            Device.BeginInvokeOnMainThread(async () => {
                // UI changes go here 
                try
                {
                    await this.Navigation.PopAsync(false);
                }
                catch (Exception)
                { }

                mPageCanvas.SetGridCanvasVisible();
            });

            // Runs on the calling thread without waiting for the queued navigation block.
            if (mPageCanvas.mbToTrackBegin)
                mPageCanvas.mbToTrackBegin = false;
        }
    }
}
