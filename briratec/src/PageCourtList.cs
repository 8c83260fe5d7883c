/*
 * Lists the courts of one province and area, read from a locally stored CourtList.b text, and
 * opens the detail page for a tapped court. On first appearance, OnAppearing builds the layout,
 * which binds a fresh shared collection to the ListView. RefreshList then sets the title, and
 * ShowCourtList_Local parses the file into that collection. Leaving the page, back to the area
 * list or on to a court's details, goes through mPageCanvas, which the caller must set. Read and
 * parse errors are discarded, leaving the list as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using System.Reflection;
using Xamarin.Forms;
using ZXing;
using ZXing.Net.Mobile.Forms;
using ZXing.Common;
using SQLite;

namespace WelreTix
{
    // 切换球场列表

    public class PageCourtList : ContentPage
    {
        #region メンバー変数

        public User_Limit mUserLimit;

        /// <summary>
        /// Static, so every instance shares it. Each GridMain call replaces it with a new
        /// collection bound to that page's ListView, and ShowCourtListSub_N refills whichever
        /// collection it holds.
        /// </summary>
        public static ObservableCollection <CourtListViewModel> m_vDataCourt { get; set; }

        public PageCanvas mPageCanvas = null;

        /// <summary>
        /// Filter keys for the list: compared exactly with fields 6 and 4 of each court record, and
        /// also used in the title.
        /// </summary>
        public string mProvinceName = "广东";
        public string mAreaName = "深圳";

        /// <summary>
        /// Must be set before the first appearance for the notice overlay to be added.
        /// </summary>
        public bool mbShowHappyNewYear = false;
        private bool mbInit = false;

        // 路径变量
        public string mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);//数据文件路径集合

        // 文件
        public string LocalCookie;

        /// <summary>
        /// Taken from field 1 of the header record on each parse.
        /// </summary>
        private string msCourtListVer = "";
        private string msCourtList = "";//CourtList字符串
        private string ms_User_Limit = "";//ms_User_Limit

        Label mLabelSelectCourt;
        List<ListView> mvListViewCourt = null;
        ImageButton mbtnHappyNewYear = null;

        public bool mbFromDetail = false;
        public bool mbNeedRefreshAreaList = false;
        #endregion

        #region データ記憶

        public class ResultMsg
        {
            public int returncode { get; set; }
            public string returnmsg { get; set; }
            public Object data { get; set; }
        }
        #endregion

        #region OnAppearingタイミングで各種変数

        // タイミング的に OnAppearing で各種変数
        public PageCourtList()
        {
            // Hide Title bar
            NavigationPage.SetHasNavigationBar(this, false);
        }
        #endregion

        //-----------------------------------------------------

        #region METHOD Appearing

        protected override void OnAppearing()
        {
            // The layout and list are built only once; later appearances keep the current rows
            // until RefreshList is called again.
            if (!mbInit)
            {
                Grid gridMain = GridMain();

                Frame frame = new Frame();
                frame.WidthRequest = 1080;
                frame.HeightRequest = 2500;
                frame.HorizontalOptions = LayoutOptions.Center;
                frame.VerticalOptions = LayoutOptions.Center;
                frame.Padding = 0;
                frame.Content = gridMain;
                this.Content = frame;

                if (mbShowHappyNewYear)
                {
                    var assembly = (typeof(PageCourtList)).GetTypeInfo().Assembly;
                    mbtnHappyNewYear = new ImageButton()
                    {
                        BackgroundColor = Color.FromRgba(0, 0, 0,128),
                        Source = ImageSource.FromResource("briratec.Media.main.notice.png", assembly),
                        Aspect = Aspect.AspectFit,
                    };
                    mbtnHappyNewYear.Clicked += HappyNewYear;
                    // The overlay covers all three rows and columns until tapped; HappyNewYear
                    // then hides it.
                    gridMain.Children.Add(mbtnHappyNewYear, 0, 3, 0, 3);
                }

                RefreshList();

                // Set after RefreshList, which writes to mLabelSelectCourt, already created by
                // GridMain.
                mbInit = true;
            }
        }

        #endregion

        //-----------------------------------------------------

        #region METHOD NewYearp

        private void HappyNewYear(object sender, System.EventArgs e)
        {
            mbtnHappyNewYear.IsVisible = false;
        }

        #endregion

        //-----------------------------------------------------

        #region METHOD GridMain

        private Grid GridMain()
        {
            Grid gridMain = new Grid()
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };
            foreach (double size in new double[] { 1,6,1 })
            {
                gridMain.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(size, GridUnitType.Star),
                });
            }
            // Three rows of 0.8, 1 and 14 stars: green header strip, title row, and the list,
            // which takes 14/15.8 of the height.
            foreach (double size in new double[] { 0.8, 1, 14 })
            {
                gridMain.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(size, GridUnitType.Star),
                });
            }

            {
                var styleLabel = new Style(typeof(Label))
                {
                    Setters = {
                        new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(46,153,85) },
                        new Setter { Property = VisualElement.WidthRequestProperty, Value = 260 },
                        new Setter { Property = VisualElement.HeightRequestProperty, Value = 37 },
                        new Setter { Property = Label.TextColorProperty, Value = Color.White},
                        new Setter { Property = Label.FontSizeProperty, Value = 24 },
                        new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                        new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },
                    }
                };
                // The initial text shows only the area; RefreshList replaces it with the
                // province-based title.
                mLabelSelectCourt = new Label() { Style = styleLabel, Text = "球场选择  - " + mAreaName };
                gridMain.Children.Add(mLabelSelectCourt, 0, 3, 1, 2);
            }

            var assembly = (typeof(PageCourtList)).GetTypeInfo().Assembly;
            ImageButton kekka = new ImageButton()
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(5, 5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.main.arrow.png", assembly),
            };
            // Sits in column 0 of row 1, over the left end of the title label.
            gridMain.Children.Add(kekka, 0, 1);
            kekka.Clicked += (object sender, EventArgs args) =>
            {
                // The pop to root is queued on the UI thread and not awaited;
                // ToPageAreaList_FromCourtList is called right after queuing, without waiting for
                // the pop.
                Device.BeginInvokeOnMainThread(async () => {
                    // UI changes go here 
                    try
                    {
                        await this.Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    { }
                });
                mPageCanvas.ToPageAreaList_FromCourtList(mProvinceName);
            };

            mvListViewCourt = new List<ListView>();

            // This collection becomes the ListView's ItemsSource, so later Clear and Add calls on
            // m_vDataCourt update the visible rows.
            m_vDataCourt = new ObservableCollection<CourtListViewModel>();
            ListView listViewCourt = ListViewCourtN(m_vDataCourt);
            mvListViewCourt.Add(listViewCourt);
            gridMain.Children.Add(listViewCourt, 0, 3, 2, 3);

            return gridMain;
        }
        #endregion

        //-----------------------------------------------------

        #region METHOD LoadData

        void ShowCourtList_FromWeb()
        {
            // Only delegates to ShowCourtList_Local; the catch discards any exception from reading
            // or parsing.
            try
            {
                ShowCourtList_Local();
            }
            catch (Exception)
            { }
        }
        void ShowCourtList_Local()
        {
            string path = Path.Combine(mLocalAppDataPath, "CourtList.b");
            // Reads CourtList.b from LocalApplicationData. Text of four characters or fewer after
            // trimming is treated as no list and leaves the current rows unchanged.
            msCourtList = MyTool.LocalReadData(path);
            msCourtList = msCourtList.Trim();

            if ( msCourtList.Length <= 4)
                return;

            // The static lock serializes parsing across all instances, matching the static
            // m_vDataCourt it fills.
            lock (somePrivateStaticObject_CourtList)
            {
                ShowCourtListSub_N(msCourtList,mProvinceName, mAreaName);
            }
        }
        /// <summary>
        /// Parses the '#'-separated list text. Piece 0 is ignored; piece 1 is a header that must
        /// have at least 7 comma fields, with the version in field 1; pieces from index 2 on are
        /// court records.
        /// </summary>
        void ShowCourtListSub_N(string sCourtList, string province, string area)
        {
            ObservableCollection <CourtListViewModel> dt = new ObservableCollection<CourtListViewModel>();

            dt.Clear();

            string[] strTemp = sCourtList.Split('#');
            // With fewer than 2 pieces, or a short header below, the method returns before
            // touching m_vDataCourt, so the old rows stay.
            if (strTemp.Length < 2)
                return ;

            Color color;
            List<string> xData = new List<string>();

            {
                string[] datatemp0 = strTemp[1].Split(',');
                if (datatemp0.Length < 7)
                    return ;

                msCourtListVer = datatemp0[1];

                for (int i = 2; i < strTemp.Length; i++)
                {
                    string[] datatemp = strTemp[i].Split(',');

                    // Records with fewer than 7 fields are skipped. A record is kept when field 6
                    // equals province and field 4 equals area; its id (field 0), name (field 1)
                    // and mark flag (field 5) go into xData as a flat triple.
                    if( datatemp.Length >= 7 )
                    {
                        if (datatemp[6] == province)
                        {
                            if (datatemp[4] == area)
                            {
                                xData.Add(datatemp[0]);
                                xData.Add(datatemp[1]);
                                xData.Add(datatemp[5]);
                            }
                        }
                    }
                }
            }

            color = Color.Black;

            // Walks xData three entries at a time. For example, the triple ("A1", "Lake", "1")
            // becomes a row with Uid "A1", Name "Lake" and Mark "★"; a flag of "0", or text that
            // does not parse as 1, gives no mark. EndDate is always left empty.
            for (int i = 0; i < xData.Count; i += 3)
            {
                string nid = xData[i];
                string nend = "";
                Color ncol = color;
                string ntag = "";
                int nt = 0;
                int.TryParse(xData[i + 2], out nt);
                if (nt == 1)
                {
                    ntag = "★";
                }

                dt.Add(new CourtListViewModel() { Name = xData[i + 1], Uid = nid, TextColor = ncol, Mark = ntag,EndDate = nend });
            }
            // When no court matches, a single row named "无" is shown instead, with no Uid.
            if(dt.Count == 0)
            {
                dt.Add(new CourtListViewModel() { Name = "无" });
            }

            // The finished rows are copied into the bound collection only after the whole parse
            // has completed.
            ObservableCollection<CourtListViewModel> dt1 = m_vDataCourt;
            dt1.Clear();
            for (int i = 0; i < dt.Count; i++)
                dt1.Add(dt[i]);
        }
        #endregion

        //-----------------------------------------------------

        #region METHOD RefreshList

        public void RefreshList()
        {
            // For example, province "广东" with area "深圳" gives "球场选择 - 广东 深圳"; when the area equals
            // the province, only the province is shown.
            string title = "球场选择 - " + mProvinceName;
            if (mAreaName != mProvinceName)
                title += ' ' + mAreaName;

            // Only the title update is queued to the UI thread; the list is reloaded on the
            // calling thread, and any exception from that reload is discarded.
            Device.BeginInvokeOnMainThread(() =>
            {
                mLabelSelectCourt.Text = title;
            });

            try
            {
                ShowCourtList_Local();
            }
            catch (Exception)
            { }
        }
        #endregion

        //-----------------------------------------------------

        #region METHOD ListViewNNews

        public ListView ListViewCourtN(ObservableCollection <CourtListViewModel> dt)
        {
            // Rows use the CourtListCell template at a height of 70 and are bound to the given
            // collection.
            ListView listView = new ListView()
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),        // リストの背景
                Margin = new Thickness(5, 0, 5, 0),
                SeparatorColor = Color.FromRgb(57, 156, 239),           // 行間色
                RowHeight = 70,                                         // 行の高さ  
                ItemTemplate = new DataTemplate(typeof(CourtListCell)),// ItemTemplate:データをどの様に表示するか
                ItemsSource = dt,                // ItemsSource:データソース
            };

            // OnRefresh, OnSelection and OnItemAppearing have empty bodies; only OnTap acts.
            listView.Refreshing += OnRefresh;
            listView.ItemSelected += OnSelection;
            listView.ItemTapped += OnTap;
            listView.ItemAppearing += OnItemAppearing;

            return listView;
        }
        #endregion

        //-----------------------------------------------------

        #region METHOD EVENT ListView

        void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        // タッチでも反応する
        void OnTap(object sender, ItemTappedEventArgs e)
        {
            // The tapped row's values are copied before queuing, so they are captured at tap time.
            // The "无" placeholder row reaches here too, with Uid and EndDate unset; rows from the
            // parser always carry an empty EndDate.
            CourtListViewModel a = e.Item as CourtListViewModel;
            string courtUid = a.Uid;
            string courtName = a.Name;
            string endDate = a.EndDate;

            Device.BeginInvokeOnMainThread(async () => {
                // UI changes go here 
                try
                {
                    await this.Navigation.PopToRootAsync(false);
                }
                catch (Exception)
                { }

                // Unlike the back button, this routing waits for the pop to root to finish or fail
                // first; the last argument is passed as false.
                mPageCanvas.ToPageCourtDetail_FromCourtList(courtUid, courtName, endDate, false);
            });
        }

        // Itemが変更されたイベント
        void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
        }

        void OnRefresh(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lock object for ShowCourtList_Local; it is static, so all pages share one lock.
        /// </summary>
        private static object somePrivateStaticObject_CourtList = new object();
        #endregion
    }
}
