/*
 * Shows a two-part list: the user's current court as the first row, followed by names parsed from
 * a '#'-separated text cached in local app data. The page first shows the cached list
 * synchronously, then starts a worker thread that requests the list from the web with the cached
 * version appended. When the reply differs from the cache, the worker rewrites the file and
 * reparses it. Parsing fills a fresh collection under a static lock, then replaces the bound
 * collection's contents on the main thread. GridMain has to run before any refresh, because
 * refreshing writes to the header label and to element 0 of the static collection list. Taps on
 * rows and on the bottom bar navigate through mPageCanvas.
 */
using System;
using System.Threading;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using System.Reflection;
using Xamarin.Essentials;

namespace WelreTix
{
    public class PageProvinceList : ContentPage
    {
        public User_Limit mUserLimit;
        /// <summary>
        /// Supplies the list URL and the navigation targets. It must be assigned before the page
        /// first appears, because the worker thread dereferences it.
        /// </summary>
        public PageCanvas mPageCanvas;
        /// <summary>
        /// Set after the first build, so later appearances neither rebuild the layout nor refresh
        /// the list.
        /// </summary>
        private bool mbInit;
        /// <summary>
        /// The current court's id, name and end value are filled only when courtNow.b splits into
        /// exactly three parts. Otherwise they keep their earlier values, which may be null.
        /// </summary>
        private string mCourtId_now;
        private string mCourtName_now;
        private string mCourtEndData_Now;
        private Label mLabelSelectProvince;
        private List<ListView> mvListViewProvince;
        public bool mbFromDetail;
        public bool mbNeedRefreshAreaList;
        /// <summary>
        /// Static, so it is shared by every instance. GridMain replaces it each time a page builds
        /// its layout, and parsing always writes into its element 0.
        /// </summary>
        public static List<ObservableCollection<ProvinceListViewModel>> mv_vDataProvince { get; set; }
        public string mCourtry = "";
        /// <summary>
        /// Folder that holds the cached files courtNow.b and ProvinceList.b.
        /// </summary>
        public string mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Version token taken from the second '#' field of the cached list and appended to the
        /// request URL. It stays empty until a cached list has parsed.
        /// </summary>
        private string msProvinceListVer = "";
        /// <summary>
        /// Trimmed text last read from the cache. The worker compares the web reply with it to skip
        /// rewriting unchanged data.
        /// </summary>
        private string msProvinceList = "";

        public PageProvinceList()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            // Builds the layout once and loads the list. The flag is set only after both steps
            // finish.
            if (!mbInit)
            {
                Grid vgGridMain = GridMain();
                // The frame asks for a fixed 1080 by 2500 size and is centred. The page's actual
                // size limits what is shown.
                Frame vFrame = new Frame()
                {
                    WidthRequest = 1080,
                    HeightRequest = 2500,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Padding = 0,
                    Content = vgGridMain
                };
                this.Content = vFrame;
                // Must follow GridMain, which creates the label and the collection that
                // RefreshList updates.
                RefreshList();
                mbInit = true;
            }
        }

        public void RefreshList()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Header text is set on the main thread, because RefreshList may be called from
                // outside the UI thread.
                mLabelSelectProvince.Text = "球场选择";
            });
            string viFile = Path.Combine(this.mLocalAppDataPath, "courtNow.b");
            // The file is expected to hold "id,name,end". For example, "7,East Park,X" yields id
            // "7" and name "East Park". A name containing a comma produces more than three parts
            // and is ignored.
            string[] viCourtAll_Nmae = MyTool.LocalReadData(viFile).Split(',');
            if(viCourtAll_Nmae.Length == 3)
            {
                mCourtId_now = viCourtAll_Nmae[0];
                mCourtName_now = viCourtAll_Nmae[1];
                mCourtEndData_Now = viCourtAll_Nmae[2];
            }
            // The cache is shown first, so the list appears before the network replies.
            ShowProvinceList_Local();
            // The blocking HTTP request runs on its own thread so the caller is not held up.
            Thread vThread1 = new Thread(ShowProvinceList_FromWeb);
            vThread1.Start();
        }

        /// <summary>
        /// Builds a header, the list and a bottom bar. Every child spans all three star columns, so
        /// the 1:6:1 column split has no visible effect.
        /// </summary>
        private Grid GridMain()
        {
            // The last row is zero-height except on iOS, where 0.2 star leaves a strip below the
            // bar. On Android the rows total 18 stars, so the list gets 14/18 of the height.
            double vZhen = 0;
            if (Device.RuntimePlatform == "iOS")
            {
                vZhen = 0.2;
            }
            Grid t_Grid = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(0),
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            foreach (var width in new double[] { 1, 6, 1 })
            {
                t_Grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(width, GridUnitType.Star)
                });
            }
            foreach (var height in new double[] {0.8, 1, 14, 1.2, vZhen })
            {
                t_Grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(height, GridUnitType.Star)
                });
            }

            Style vSateLableHead = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85)},
                    new Setter { Property = Label.WidthRequestProperty, Value = 260},
                    new Setter { Property = Label.HeightRequestProperty, Value = 37},
                    new Setter { Property = Label.TextColorProperty, Value = Color.White},
                    new Setter { Property = Label.FontSizeProperty, Value = 24},
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter { Property = Label.PaddingProperty, Value = new Thickness (0,0,0,0)}
                }
            };
            mLabelSelectProvince = new Label()
            {
                Style = vSateLableHead,
                Text = "球场选择"
            };
            // Header fills row 1. Row 0 stays empty as a top spacer.
            t_Grid.Children.Add(mLabelSelectProvince, 0, 3, 1, 2);
            // Navigation bar fills row 3.
            t_Grid.Children.Add(User_Main_Navigation(), 0, 3, 3, 4);

            // Only one collection and one list view are created. The collection at index 0 is the
            // one that parsing later refills.
            mvListViewProvince = new List<ListView>();
            mv_vDataProvince = new List<ObservableCollection<ProvinceListViewModel>>();
            ObservableCollection<ProvinceListViewModel> viC_ProvinceList = new ObservableCollection<ProvinceListViewModel>();
            mv_vDataProvince.Add(viC_ProvinceList);
            ListView viLtView = ListViewProvinceN(viC_ProvinceList);
            mvListViewProvince.Add(viLtView);
            t_Grid.Children.Add(viLtView, 0, 3, 2, 3);

            return t_Grid;
        }

        /// <summary>
        /// Static lock that keeps parsing serialized between the direct call and the worker thread,
        /// and across page instances.
        /// </summary>
        private static object somePrivateStaticObject_ProvinceList = new object();
        /// <summary>
        /// Runs on the worker thread started by RefreshList.
        /// </summary>
        private void ShowProvinceList_FromWeb()
        {
            // Appends the cached version. Before any cache has parsed, the base URL is requested
            // unchanged.
            string viHttp = HttpWeb.HttpGet(mPageCanvas.mUrlGetProvinceList + msProvinceListVer);
            viHttp = viHttp.Trim();
            // After trimming, replies of five characters or fewer are ignored and the existing
            // cache is kept.
            if (viHttp.Length>5)
            {
                // Both strings are trimmed, so whitespace differences alone never cause a rewrite.
                if (msProvinceList != viHttp)
                {
                    string viCourtListFile = Path.Combine(mLocalAppDataPath, "ProvinceList.b");
                    // The reply is written to disk and then reparsed from the file, so the
                    // displayed list always matches the cache.
                    MyTool.LocalWriteData(viHttp, viCourtListFile);
                    ShowProvinceList_Local();
                }
            }
        }

        private void ShowProvinceList_Local()
        {
            string t_FilePath = Path.Combine(mLocalAppDataPath, "ProvinceList.b");

            // msProvinceList is updated even when the text later fails validation, so the worker
            // still compares against it.
            msProvinceList = MyTool.LocalReadData(t_FilePath);

            msProvinceList = msProvinceList.Trim();
            // An empty or very short cache leaves the displayed list untouched.
            if (msProvinceList.Length <= 4)
            {
                return;
            }

            // The expected layout is "province#version#name#name...". For example,
            // "province#3#Alpha#Beta" gives four parts, version "3", and rows Alpha and Beta.
            // "province#3#Alpha" gives only three parts and is not shown.
            string[] msCityList = msProvinceList.Split('#');

            if (msCityList.Length > 3)
            {
                if (msCityList[0] == "province")
                {
                    lock (somePrivateStaticObject_ProvinceList)
                    {
                        ShowProvinceListSub_OnlyAreaName_N(msCityList);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the new rows off to the side and swaps them in afterwards. The bound collection
        /// is therefore never changed from the worker thread.
        /// </summary>
        private void ShowProvinceListSub_OnlyAreaName_N(string[] vList)
        {
            ObservableCollection<ProvinceListViewModel> vC_ViewModel_Data = new ObservableCollection<ProvinceListViewModel>();
            vC_ViewModel_Data.Clear();
            int iIndex;
            int iLength = vList.Length;
            // Stored here so the next web request carries this version.
            msProvinceListVer = vList[1].Trim();
            // The first row is always the current court name. It may be null if courtNow.b has
            // never parsed.
            vC_ViewModel_Data.Add(new ProvinceListViewModel() { Name = mCourtName_now });
            for (iIndex = 2; iIndex < iLength; ++iIndex)
            {
                string viCName = vList[iIndex].Trim();
                // Empty fields, such as one produced by a trailing '#', add no row.
                if(viCName != "")
                {
                    ProvinceListViewModel myViewM = new ProvinceListViewModel()
                    {
                        Name = viCName
                    };
                    vC_ViewModel_Data.Add(myViewM);
                }
            }
            // The target collection is captured before posting. The queued action then fills
            // whichever collection element 0 held at that moment.
            ObservableCollection<ProvinceListViewModel> vvc_list_T = mv_vDataProvince[0];
            // Collection changes on a collection bound to a ListView are done on the main thread.
            // Each Add raises its own change notification.
            Device.BeginInvokeOnMainThread(() =>
            {
                vvc_list_T.Clear();
                for (iIndex = 0; iIndex< vC_ViewModel_Data.Count; ++iIndex)
                {
                    vvc_list_T.Add(vC_ViewModel_Data[iIndex]);
                }
            });
        }



        /// <summary>
        /// Binds the given collection to a list view whose rows are drawn by ProvinceListCell at a
        /// height of 70.
        /// </summary>
        public ListView ListViewProvinceN(ObservableCollection<ProvinceListViewModel> dt)
        {
            ListView viLtView = new ListView
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(5, 0, 5, 0),
                SeparatorColor = Color.FromRgb(57, 156, 239),
                RowHeight = 70,
                ItemTemplate = new DataTemplate(typeof(ProvinceListCell)),
                ItemsSource = dt
            };
            viLtView.Refreshing += OnRefresh;
            viLtView.ItemSelected += OnSelection;
            viLtView.ItemTapped += OnTap;
            viLtView.ItemAppearing += OnItemAppearing;
            return viLtView;
        }

        private void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {

        }

        private void OnTap(object sender, ItemTappedEventArgs e)//点击省列表
        {
            // Index 0 is the current court row that ShowProvinceListSub_OnlyAreaName_N always
            // inserts first.
            if (e.ItemIndex == 0)//点击目前球场
            {
                // The row is ignored until courtNow.b has supplied an id and a name.
                if ((mCourtId_now != null) && (mCourtName_now != null))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // A failure to pop is swallowed, and navigation to the detail page
                            // still proceeds.
                            await this.Navigation.PopToRootAsync(false);
                        }
                        catch (Exception)
                        {

                        }
                    });
                    mPageCanvas.ToPageCourtDetail_FromCourtList(mCourtId_now, mCourtName_now, mCourtEndData_Now, true);
                }
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await this.Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    {

                    }
                });
                // Every other row carries a name, which is passed on to open the area list.
                string viName = (e.Item as ProvinceListViewModel).Name;
                mPageCanvas.ToPageAreaList(viName);
            }
        }

        private void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {

            }
            else
            {

            }
        }

        private void OnRefresh(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Two equal columns hold the home icon and the personal-centre icon. Only the right-hand
        /// image has a tap handler.
        /// </summary>
        public Grid User_Main_Navigation()
        {
            // Resource names are built from this prefix, for example
            // "briratec.U_images.icon.Yhomepage.png".
            string path = "briratec." + "U_images" + ".";
            Assembly assembly = GetType().GetTypeInfo().Assembly;
            Grid mgrid = new Grid
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            Image imgHome = new Image
            {
                Source = ImageSource.FromResource(path + "icon.Yhomepage.png", assembly),
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 60
            };
            Image imgMe = new Image
            {
                Source = ImageSource.FromResource(path + "icon.NPerCen.png", assembly),
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 60
            };
            foreach (var width in new double[] { 1, 1 })
            {
                mgrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(width, GridUnitType.Star)
                });
            }
            
            mgrid.Children.Add(imgHome, 0, 1, 0, 1);
            mgrid.Children.Add(imgMe, 1, 2, 0, 1);
            
            TapGestureRecognizer viTap;
            
            viTap = new TapGestureRecognizer();
            viTap = new TapGestureRecognizer();
            viTap.Tapped += (s, e) =>
            {
                // Inside the queued action, the pop is awaited before ToPageUserCenter runs. If
                // the pop fails, navigation still happens.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await this.Navigation.PopToRootAsync(false);
                    }
                    catch (System.Exception)
                    {

                    }
                    mPageCanvas.ToPageUserCenter();
                });
            };
            imgMe.GestureRecognizers.Add(viTap);
            return mgrid;
        }
    }


    /// <summary>
    /// Same shape as AreaListViewModel. This page sets only Name, and ProvinceListCell binds Mark,
    /// Name and both colours.
    /// </summary>
    public class ProvinceListViewModel : INotifyPropertyChanged
    {
        public string Uid { set; get; }
        public string Name { set; get; }
        public double j { set; get; }
        public double w { set; get; }
        public double d { set; get; }
        public string Mark { set; get; }
        public string Distance { set; get; }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(""));
            }
        }
        public System.Drawing.Color TextColor { set; get; } = System.Drawing.Color.Black;
        public System.Drawing.Color BackgroundColor { set; get; } = System.Drawing.Color.FromArgb(230, 230, 230);
    }


    /// <summary>
    /// Same layout as AreaListCell but without the distance label, so Name alone spans the two
    /// right-hand columns.
    /// </summary>
    public class ProvinceListCell : ViewCell
    {

        public ProvinceListCell()
        {
            Style vStyleLabelCell = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.WidthRequestProperty, Value = 260},
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black},
                    new Setter { Property = Label.FontSizeProperty, Value = 20},
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start},
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter { Property = Label.PaddingProperty, Value = new Thickness (0,0,0,0)}
                }
            };
            Grid sg_Grid = new Grid
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            foreach (var width in new double[] { 1, 8, 1 })
            {
                sg_Grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(width, GridUnitType.Star)
                });
            }
            sg_Grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });

            Label viLabelMark = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                Style = vStyleLabelCell,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };
            viLabelMark.SetBinding(Label.TextProperty, "Mark");
            viLabelMark.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            viLabelMark.SetBinding(Label.TextColorProperty, "TextColor");
            sg_Grid.Children.Add(viLabelMark, 0, 0);

            Label viLabelName = new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                Style = vStyleLabelCell,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
            };
            viLabelName.SetBinding(Label.TextProperty, "Name");
            viLabelName.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            viLabelName.SetBinding(Label.TextColorProperty, "TextColor");
            sg_Grid.Children.Add(viLabelName, 1, 3, 0, 1);


            View = sg_Grid;
        }
    }
}
