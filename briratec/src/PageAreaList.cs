/*
 * Builds the page that lists the areas of one province, plus a row cell and view model for court
 * entries. On first appearance the page builds its layout once and calls RefreshList, which parses
 * the cached CourtList.b file right away and then starts a thread that downloads a newer list,
 * caches it and parses again. Parsing keeps the rows of mProvince, gathers their area names into
 * the static bound collection, or navigates at once when exactly one area is found. Tapping an
 * area hands it to mPageCanvas. mPageCanvas and mProvince must be set before the page appears.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using Xamarin.Forms;

namespace WelreTix
{
    /// <summary>
    /// Row data for a court. Its setters raise nothing, so callers call OnPropertyChanged after
    /// edits; the empty property name tells bindings that every property may have changed.
    /// </summary>
    public class CourtListViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public string Uid { set; get; }
        public string Name { set; get; }
        public double j { set; get; }
        public double w { set; get; }
        public double d { set; get; }
        public string Mark { set; get; }
        public string Distance { set; get; }
        public string EndDate { set; get; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged()
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(""));
        }
        /// <summary>
        /// Defaults give black text on light grey until a caller sets other colors.
        /// </summary>
        public Color TextColor { set; get; } = Color.Black;
        public Color BackgroundColor { set; get; } = Color.FromRgb(230, 230, 230);
    }

    /// <summary>
    /// Lays out one court row on a 1:8:1 by 2:1 grid. Mark goes top-left, Distance top-right, Name
    /// across columns 1 and 2 of the top row, and EndDate right-aligned across columns 1 and 2 of
    /// the bottom row.
    /// </summary>
    public class CourtListCell : ViewCell
    {
        public CourtListCell()
        {
            // Shared label style. Each label below sets FontSize itself, and a value set directly
            // wins over the style's 20.
            var lgrayStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = VisualElement.WidthRequestProperty,
                        Value = 260
                    },
                    new Setter
                    {
                        Property = Label.TextColorProperty,
                        Value = Color.Black,
                    },
                    new Setter
                    {
                        Property = Label.FontSizeProperty,
                        Value = 20,
                    },
                    new Setter
                    {
                        Property = Label.HorizontalTextAlignmentProperty,
                        Value = TextAlignment.Start
                    },
                    new Setter
                    {
                        Property = Label.VerticalTextAlignmentProperty,
                        Value = TextAlignment.Center
                    },
                    new Setter
                    {
                        Property = Label.PaddingProperty,
                        Value = new Thickness(0,0,0,0)
                    },
                }
            };

            var ColorList = new Grid
            {
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                BackgroundColor = Color.FromRgb(230, 230, 230),
            };
            // Star widths 1:8:1, so a 300-unit row gets columns of 30, 240 and 30.
            foreach (var w in new[] { 1, 8, 1 })
            {
                ColorList.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w, GridUnitType.Star) });
            }
            // The top row takes two thirds of the height, the bottom row one third.
            foreach (var h in new[] { 2, 1 })
            {
                ColorList.RowDefinitions.Add(new RowDefinition { Height = new GridLength(h, GridUnitType.Star) });
            }

            var label = new Label
            {
                Style = lgrayStyle,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin = new Thickness(3, 0, 0, 0),
            };
            label.SetBinding(Label.TextProperty, "Mark");
            // Colors are bound per item, so each row takes its colors from its own view model.
            label.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            label.SetBinding(Label.TextColorProperty, "TextColor");
            ColorList.Children.Add(label, 0, 0);

            var label2 = new Label
            {
                Style = lgrayStyle,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            label2.SetBinding(Label.TextProperty, "Distance");
            label2.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            label2.SetBinding(Label.TextColorProperty, "TextColor");
            ColorList.Children.Add(label2, 2, 0);

            var label3 = new Label
            {
                Style = lgrayStyle,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            label3.SetBinding(Label.TextProperty, "Name");
            label3.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            label3.SetBinding(Label.TextColorProperty, "TextColor");
            // Left 1, right 3, top 0, bottom 1: the name fills columns 1 and 2 of row 0.
            ColorList.Children.Add(label3, 1, 3, 0, 1);

            var label4 = new Label
            {
                Style = lgrayStyle,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Margin = new Thickness(0, 0, 20, 0),
                HorizontalTextAlignment = TextAlignment.End
            };
            label4.SetBinding(Label.TextProperty, "EndDate");
            label4.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            label4.SetBinding(Label.TextColorProperty, "TextColor");
            // Same columns in row 1; the 20-unit right margin keeps the end-aligned date off the
            // edge.
            ColorList.Children.Add(label4, 1, 3, 1, 2);
            
            View = ColorList;
        }
    }

    public class PageAreaList : ContentPage
    {
        public User_Limit mUserLimit;
        public PageCanvas mPageCanvas;
        /// <summary>
        /// Folder that holds the cached court list file CourtList.b.
        /// </summary>
        public string mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// Static, so all instances share it; GridMain replaces it with the collection bound to the
        /// new list view, and later updates change that instance in place.
        /// </summary>
        public static ObservableCollection<AreaListViewModel> m_vDataArea { get; set; }

        /// <summary>
        /// Stops OnAppearing from rebuilding the layout each time the page shows again.
        /// </summary>
        bool mbInit;
        /// <summary>
        /// Version field from the list's second record, appended to the download URL; it stays null
        /// until a cached list parses, and then nothing is appended.
        /// </summary>
        string msCourtListVer;
        /// <summary>
        /// Trimmed text of the last list read or downloaded, compared with new downloads to skip
        /// unchanged data.
        /// </summary>
        string msCourtList;
        Label mLabelSelectArea;
        public string mProvince;

        public PageAreaList()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            return;
        }
        /// <summary>
        /// When set, the single-area shortcut returns to the province list instead of opening that
        /// area's courts.
        /// </summary>
        public bool mbFromCourtList;

        protected override void OnAppearing()
        {
            // Layout and the first refresh happen once only; later appearances show the existing
            // list without reloading.
            if (!mbInit)
            {
                var FramePage = new Frame
                {
                    WidthRequest = 1080,
                    HeightRequest = 2500,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Padding = 0,
                    Content = GridMain()
                };
                Content = FramePage;
                mbInit = true;

                // Must follow GridMain, because RefreshList writes to mLabelSelectArea, which
                // GridMain creates.
                RefreshList();
            }
        }

        public void RefreshList()
        {
            // The title change is queued to the UI thread, whichever thread calls RefreshList.
            Device.BeginInvokeOnMainThread(() =>
            {
                mLabelSelectArea.Text = "球场选择 - " + mProvince;
            });

            // Cached data is parsed on the calling thread first, which also sets msCourtListVer
            // before the download thread reads it.
            ShowAreaList_Local();
            var th1 = new Thread(ShowAreaList_FromWeb);
            th1.Start();
        }

        private Grid GridMain()
        {
            var ColorList = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
            };

            foreach (var w in new[] { 1, 6, 1 })
            {
                ColorList.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w, GridUnitType.Star) });
            }
            // Rows 0.8:1:14. Row 0 is an empty strip of about 5%, row 1 holds the title and back
            // button, and row 2 the list.
            foreach (var h in new[] { 0.8, 1, 14 })
            {
                ColorList.RowDefinitions.Add(new RowDefinition { Height = new GridLength(h, GridUnitType.Star) });
            }

            var LabelTitleSelectArea = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(46, 153, 85) },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 260 },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 37 },
                    new Setter { Property = Label.TextColorProperty, Value = Color.White },
                    new Setter { Property = Label.FontSizeProperty, Value = 24 },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) }
                }
            };

            mLabelSelectArea = new Label
            {
                Style = LabelTitleSelectArea,
                Text = "球场选择",
            };
            ColorList.Children.Add(mLabelSelectArea, 0, 3, 1, 2);

            // The back arrow is an embedded resource in this assembly, found by its resource name.
            var asm = System.Reflection.IntrospectionExtensions.GetTypeInfo(GetType()).Assembly;
            var btnBack = new ImageButton
            {
                BackgroundColor = Color.FromRgb(46, 153, 85),
                Margin = new Thickness(5),
                WidthRequest = 40,
                HeightRequest = 40,
                Source = ImageSource.FromResource("briratec.Media.main.arrow.png", asm)
            };
            ColorList.Children.Add(btnBack, 0, 1);
            btnBack.Clicked += (sender, args) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // A failed pop is swallowed so the move to the province list still happens.
                    try { await Navigation.PopToRootAsync(false); } catch (Exception) { }
                    mPageCanvas.ToPageProvinceList();
                });
            };

            // The list view binds this exact instance, so later parsing must add to it rather than
            // assign a new one.
            m_vDataArea = new ObservableCollection<AreaListViewModel>();
            var ListArea = ListViewAreaN(m_vDataArea);
            ColorList.Children.Add(ListArea, 0, 3, 2, 3);

            return ColorList;
        }

        private void ShowAreaList_FromWeb()
        {
            // Runs on the worker thread. The cached version makes the request ask for the list
            // relative to what is stored.
            string responseString = HttpWeb.HttpGet(mPageCanvas.mUrlGetCourtList + msCourtListVer);
            responseString = responseString.Trim();
            // Replies of two characters or fewer are ignored, and a reply equal to the cached text
            // causes no file write or reparse.
            if (responseString.Length > 2 && msCourtList != responseString)
            {
                msCourtList = responseString;
                var sName2 = Path.Combine(mLocalAppDataPath, "CourtList.b");
                MyTool.LocalWriteData(responseString, sName2);
                // Reparses from the file just written, so the display always matches the cache.
                ShowAreaList_Local();
            }
        }

        private void ShowAreaList_Local()
        {
            var sName2 = Path.Combine(mLocalAppDataPath, "CourtList.b");
            msCourtList = MyTool.LocalReadData(sName2);
            msCourtList = msCourtList.Trim();
            // Text of four characters or fewer counts as no cached list.
            if (msCourtList.Length <= 4)
            {
                return;
            }
            // Records are separated by '#': record 0 is the column header, record 1 carries the
            // version, and later records are courts. At least four records are required.
            var s0 = msCourtList.Split('#');
            if (s0.Length > 3)
            {
                // An exact header match fixes the columns: index 4 is the area, index 6 the
                // province.
                if (s0[0] == "uid,name,j,w,area,mark,province,country")
                {
                    // The lock is static, so parses from the UI thread, the download thread and
                    // other instances of this page run one at a time.
                    lock (somePrivateStaticObject_AreaList)
                    {
                        ShowAreaListSub_OnlyAreaName_N(msCourtList, mProvince);
                    }
                }
            }
        }

        static object somePrivateStaticObject_AreaList = new object();
        private void ShowAreaListSub_OnlyAreaName_N(string sCourtList, string province)
        {
            var dt = new ObservableCollection<AreaListViewModel>();
            dt.Clear();

            var s0 = sCourtList.Split('#');
            if (s0.Length < 2)
            {
                return;
            }
            // The version record needs at least seven fields; field 1 is the version.
            var s = s0[1].Split(',');
            if (s.Length < 7)
            {
                return;
            }
            msCourtListVer = s[1];

            var vArea = new List<string>();
            string province0 = "";
            string area;
            string[] c;
            // Only neighbouring duplicates are dropped, because province0 holds the last kept area
            // name. Areas A, A, B, A yield A, B, A.
            for (int i = 2; i < s0.Length; ++i)
            {
                c = s0[i].Split(',');
                if (c.Length < 7)
                {
                    continue;
                }
                // Province names must match exactly; rows of other provinces are skipped.
                if (c[6] != province)
                {
                    continue;
                }
                {
                    area = c[4];
                    if (area == province0)
                    {
                        continue;
                    }
                    province0 = area;
                    vArea.Add(area);
                }
            }
            // With one area a list adds nothing, so it navigates at once and leaves the shown list
            // unchanged.
            if (vArea.Count == 1)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try { await Navigation.PopToRootAsync(false); } catch (Exception) { }
                    if (!mbFromCourtList)
                    {
                        mPageCanvas.ToPageCourtList(mProvince, vArea[0]);
                    }
                    else
                    {
                        mPageCanvas.ToPageProvinceList();
                    }
                });
                return;
            }
            for (int i = 0; i < vArea.Count; ++i)
            {
                dt.Add(new AreaListViewModel() { Name = vArea[i] });
            }
            // With no matching rows a single "无" entry is shown, and tapping it passes that name
            // on like any area.
            if (dt.Count == 0)
            {
                dt.Add(new AreaListViewModel() { Name = "无" });
            }

            // The collection reference is taken now, and the clear-and-add is queued to the UI
            // thread, since its change events update the ListView.
            var dt2 = m_vDataArea;
            Device.BeginInvokeOnMainThread(() =>
            {
                dt2.Clear();
                for (int i = 0; i < dt.Count; ++i)
                {
                    dt2.Add(dt[i]);
                }
            });
        }

        public ListView ListViewAreaN(ObservableCollection<AreaListViewModel> dt)
        {
            // Fixed 70-unit rows drawn by AreaListCell, bound to the collection passed in.
            var listView = new ListView
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(5, 0, 5, 0),
                SeparatorColor = Color.FromRgb(57, 156, 239),
                RowHeight = 70,
                ItemTemplate = new DataTemplate(typeof(AreaListCell)),
                ItemsSource = dt,
            };
            listView.Refreshing += OnRefresh;
            listView.ItemSelected += OnSelection;
            listView.ItemTapped += OnTap;
            return listView;
        }
        /// <summary>
        /// ItemTapped runs on the UI thread, so the queued pop runs after ToPageCourtList has been
        /// called with the tapped area name.
        /// </summary>
        void OnTap(object sender, ItemTappedEventArgs e)
        {
            var tapped = e.Item as AreaListViewModel;
            Device.BeginInvokeOnMainThread(async () =>
            {
                try { await Navigation.PopToRootAsync(false); } catch (Exception) { }
            });
            mPageCanvas.ToPageCourtList(mProvince, tapped.Name);
        }
        /// <summary>
        /// Selection has no effect; navigation is handled only by taps.
        /// </summary>
        void OnSelection(object sender, SelectedItemChangedEventArgs e)
        {
        }

        void OnRefresh(object sender, EventArgs e)
        {
        }
    }
}
