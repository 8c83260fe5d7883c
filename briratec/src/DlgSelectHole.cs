/*
 * Builds and drives a popup page that shows the distances from the ball to the back edge, flag and
 * front edge of the green, a date and a position, the course name, and two pickers for a hole: a
 * letter column A–D and a number pad 1–9. BeginShow builds the layout once through GridSelectHole
 * and its helper grids, pushes the page on the main thread and refreshes the labels from the
 * public fields the caller filled in. Clicks on a letter, a number or the course name change the
 * selection fields, combine them into a 1-based hole index and ask mPageCanvas to switch. Only
 * when it returns true are the labels and button colours redrawn. All control updates are posted
 * to the main thread, and mbInit and mbShow decide which updates may run.
 */
using System;
using System.Reflection;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Xamarin.Forms;


namespace WelreTix
{
    /// <summary>
    /// 请洗点--弹窗
    /// </summary>
    public class DlgSelectHole : PopupPage
    {
        /// <summary>
        /// Target of hole and course switches; the click handlers call it with no null check, so it
        /// has to be set before the popup is shown.
        /// </summary>
        public PageCanvas mPageCanvas;

        /// <summary>
        /// Set once the controls exist; BeginShow builds them only while this is false, so later
        /// shows reuse the same controls.
        /// </summary>
        private bool mbInit = false;            // 本页是否初始化过, 初始化耗时约100ms
        /// <summary>
        /// True from BeginShow until the disappearing animation ends; SetDis3 drops its values
        /// while this is false.
        /// </summary>
        private bool mbShow = false;

        /// <summary>
        /// BeginShow hands this and m_sHoleXY to SetHolePos; a course switch sets both to empty
        /// strings.
        /// </summary>
        public string m_sHoleDate;              // 当前 日期
        public string m_sHoleXY;                // 当前 经纬度

        // 3个距离
        public int mDistanceBall2GreenBack;     // 距离 果岭后沿
        /// <summary>
        /// These distances reach the screen only when BeginShow runs; later changes must go through
        /// SetDis3.
        /// </summary>
        public int mDistanceBall2Hole;          // 距离 旗杆
        public int mDistanceBall2GreenFront;    // 距离 果岭前沿

        /// <summary>
        /// Combined 1-based index letter * 9 + number + 1, so A1 is 1, B1 is 10 and D9 is 36; a
        /// course switch sets it to 0, which HoleName_Letter turns into an empty letter.
        /// </summary>
        public int mIndexHole;                  // 当前选定是第几个果岭. 特殊值-1
        /// <summary>
        /// Divided by 9 to get how many letter columns are used: 18 gives 2, 27 gives 3, 36 gives
        /// 4.
        /// </summary>
        public int mNumFairway;                 // 整个球场一共有几个洞. 如18个洞

        /// <summary>
        /// Zero-based, 0 is A; set to -1 by a course switch until a letter or number is clicked.
        /// </summary>
        public int mIndexLetterSelect;          // 当前选定 A,B,C,D列
        /// <summary>
        /// Zero-based, so button "1" is 0; -1 after a course switch, which leaves no number button
        /// highlighted.
        /// </summary>
        public int mIndexNumSelect;             // 当前选定 1,2,3,4,5,6,7,8,9行

        public string mCourtName;               // 当前球场名

        // style
        Style mStyleButton6;
        /// <summary>
        /// All four styles are created in InitStyle, which runs before any control that uses them
        /// is built.
        /// </summary>
        Style mStylabel5;
        Style mStylabel2;
        Style mStylabel3;

        /// <summary>
        /// Filled by GridSelectHole_Num; the button text "1" to "9" is what Button_SelectHole_Num
        /// matches to find the row.
        /// </summary>
        Button[] mvButtonNum = new Button[9];               // 接受 1~9 号
        /// <summary>
        /// Filled by GridSelectHole_Letter3; the letter handler matches the clicked text against
        /// these, and ShowLetterNum hides C and D when the course has fewer columns.
        /// </summary>
        Button[] mvButtonLetter = new Button[4];            // 接受 A~D 场. //最多四个字母.

        /// <summary>
        /// A Button so the course name can be clicked; its click clears the selection and calls
        /// SelectCourtName_Begin.
        /// </summary>
        Button mLableCourtName_SelectHole;                   // 球场名. 点击切换
        /// <summary>
        /// Shows the letter of mIndexHole followed by " 场".
        /// </summary>
        Label mLableHole_SelectHole;                         // 当前处于第几场, 如 A场. 它下面有一个 A-B-C-D选择栏 和 1-2-3-4-5-6-7-8-9选择栏 

        Grid mGridSelectHole_Letter4;                        // A-B-C-D 选择栏 

        // 距离 3D到果岭三个点的距离. 
        Label mLabelDisToB;                                         // 距离果岭后沿距离 3D
        Label mLabelDisToHole;                                      // 距离旗杆距离 3D
        Label mLabelDisToT;                                         // 距离果岭前沿距离 3D

        /// <summary>
        /// SetHolePos writes the position text here and the date into mLabelDate.
        /// </summary>
        Label mLabelHolePos;                    // 当前位置
        Label mLabelDate;                       // 日期


        /// <summary>
        /// 初始化本页, 并显示之.  耗时约100ms
        /// </summary>
        public void BeginShow()
        {
            // Only the first call builds the controls; later calls go straight to pushing the page
            // and refreshing its values.
            if (mbInit == false)// 初始化本页
            {
                // Tapping outside the frame closes the popup, after which
                // OnDisappearingAnimationEnd clears mbShow.
                this.CloseWhenBackgroundIsClicked = true;

                Grid grid = GridSelectHole();


                // The frame centres the grid with a larger gap above (70) than below (40) and
                // rounds its corners by 10.
                Frame frame1 = new Frame()
                {
                    // grid
                    Margin = new Thickness(10, 70, 10, 40),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,

                    //frame border
                    CornerRadius = 10,
                    Padding = 0,

                    //content
                    Content = grid
                };

                this.Content = frame1;

                mbInit = true;
            }

            // The push is posted to the main thread and not awaited, so the rest of this method
            // runs before the page is on screen; any exception from the push is caught and
            // dropped.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);

                }
                catch (Exception ex)
                {
                }
            });

            // Set here, before the posted push has run, so that the SetDis3 call just below is not
            // skipped.
            this.mbShow = true;

            // Each of these three posts its own update to the main thread, queued after the push.
            SetDis3(mDistanceBall2GreenBack, mDistanceBall2Hole, mDistanceBall2GreenFront);
            ShowLetterNum();
            SetHolePos(m_sHoleDate, m_sHoleXY);
        }

        protected override void OnAppearingAnimationEnd()
        {
        }

        protected override void OnDisappearingAnimationEnd()
        {
            // Clearing the flag only after the closing animation means SetDis3 values still reach
            // the labels while the page fades out.
            this.mbShow = false;
        }

        /// <summary>
        /// 如果页面没有显示, 则不要 SetDis3();
        /// </summary>
        public void SetDis3(int d1, int d2, int d3)
        {
            // Without both flags the labels do not exist yet or the page is hidden; the values are
            // not stored, so the next BeginShow shows whatever the three distance fields hold at
            // that time.
            if (mbInit && mbShow)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Concatenating with an empty string yields the decimal text, e.g. 152
                        // becomes "152".
                        mLabelDisToB.Text = d1 + "";
                        mLabelDisToHole.Text = d2 + "";
                        mLabelDisToT.Text = d3 + "";

                    }
                    catch (Exception ex)
                    {
                    }
                });
            }
        }

        public void SetHolePos(string sHoleDate, string sHoleXY)
        {
            // Unlike SetDis3 there is no mbInit or mbShow check, so this also writes to a hidden
            // page; any exception inside the posted action is caught and dropped.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    this.mLabelDate.Text = sHoleDate;
                    this.mLabelHolePos.Text = sHoleXY;

                }
                catch (Exception ex)
                {
                }
            });
        }
      
        /// <summary>
        /// GridSelectHole()
        /// </summary>
        Grid GridSelectHole()
        {
            // Styles must exist before the helper grids below create the buttons and labels that
            // use them.
            this.InitStyle();

            Grid grid = new Grid();
            grid.BackgroundColor = Color.FromRgb(200, 200, 200);
            grid.Margin = new Thickness(0, 0, 0, 0);
            grid.RowSpacing = 3;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            // Star heights 8, 55, 7 and 28 out of 98 parts: the date and position row gets about
            // 8%, the watch picture about 56%, the course name about 7% and the pickers about 29%.
            double[] aRows = new double[] { 8, 55, 7, 28 };
            double[] aColumns = new double[] { 1 };

            for (int i = 0; i < aRows.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(aRows[i], GridUnitType.Star) });
            }

            for (int i = 0; i < aColumns.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(aColumns[i], GridUnitType.Star) });
            }

            Grid gridHolePos = SetHolePosGrid() ;
            grid.Children.Add(gridHolePos, 0, 0);

            Grid gridWatch = SetWatchGrid();
            grid.Children.Add(gridWatch, 0, 1);

            mLableCourtName_SelectHole = new Button
            {
                Style = mStyleButton6,
                Text = "",
                BackgroundColor = Color.FromRgb(230, 230, 230),
                TextColor = Color.FromRgb(47, 150, 94),
                WidthRequest = 1000
            };

            // The course-name button is the only way to open the course list from this popup.
            mLableCourtName_SelectHole.Clicked += Button_SelectCourtTotal;

            grid.Children.Add(mLableCourtName_SelectHole, 0, 2);

            Grid grid1 = GridSelectHole_Bottom();
            grid.Children.Add(grid1, 0, 3);

            return grid;
        }

        /// <summary>
        /// 20240517. 弹窗中的 3角或4角 选项
        /// </summary>
        Grid GridSelectHole_Bottom()
        {
            Grid grid = new Grid();

            grid.Margin = new Thickness(0, 0, 0, 0);
            grid.RowSpacing = 0;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            double[] aRows = new double[] { 1 };
            // The letter column takes a quarter of the width and the number pad the other three
            // quarters.
            double[] aColumns = new double[] { 0.25, 0.75 };

            for (int i = 0; i < aRows.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(aRows[i], GridUnitType.Star) });
            }

            for (int i = 0; i < aColumns.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(aColumns[i], GridUnitType.Star) });
            }

            // Built with four letter buttons, so all four slots of mvButtonLetter exist;
            // ShowLetterNum later hides those the course does not use.
            mGridSelectHole_Letter4 = GridSelectHole_Letter3(4);
            grid.Children.Add(mGridSelectHole_Letter4, 0, 0);

            Grid grid1 = GridSelectHole_Num();
            grid.Children.Add(grid1, 1, 0);

            return grid;
        }

        Grid GridSelectHole_Num()
        {
            Grid grid = new Grid();

            grid.Margin = new Thickness(5);
            grid.RowSpacing = grid.ColumnSpacing = 5;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            // Three rows of equal height hold the nine number buttons and the fourth holds the
            // hole label.
            double[] aRows = new double[] { 0.1, 0.1, 0.1, 0.1 };       // 4行
            double[] aColumns = new double[] { 0.2, 0.2, 0.2 };         //3列

            for (int i = 0; i < aRows.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(aRows[i], GridUnitType.Star) });
            }

            for (int i = 0; i < aColumns.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(aColumns[i], GridUnitType.Star) });
            }

            // x and y walk the pad row by row: button i lands in column i % 3, row i / 3, so "5"
            // (i = 4) lands in column 1, row 1.
            int x = 0;
            int y = 0;
            for (int i = 0; i < 9; i++)
            {
                mvButtonNum[i] = new Button
                {
                    Style = mStyleButton6,
                    Text = (i + 1) + "",
                };

                mvButtonNum[i].Clicked += Button_SelectHole_Num;

                grid.Children.Add(mvButtonNum[i], x, y);

                x++;
                if (x > 2)
                {
                    x = 0;
                    y++;
                }
            }

            mLableHole_SelectHole = new Label
            {
                Style = mStylabel5,
                Text = "A 场"
            };
            // Spans columns 0 to 3 and rows 3 to 4, that is the whole fourth row under the pad.
            grid.Children.Add(mLableHole_SelectHole, 0, 3, 3, 4);

            return grid;
        }
        /// <param name="n">n==3 or 4</param>
        Grid GridSelectHole_Letter3(int n)
        {
            Grid grid = new Grid();

            grid.Margin = new Thickness(5);
            grid.RowSpacing = grid.ColumnSpacing = 5;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            // One equal-height row per letter, so with n = 4 each button gets a quarter of the
            // column height.
            for (int i = 0; i < n; i++) // n==3 or 4
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            if (n >= 2 || n <= 4)
            {
                // n may not exceed 4: both this array and mvButtonLetter have four slots.
                String[] vsName = new String[] { "A", "B", "C", "D" };

                for (int i = 0; i < n; i++)
                {
                    mvButtonLetter[i] = new Button
                    {
                        Style = mStyleButton6,
                        Text = vsName[i],
                    };

                    mvButtonLetter[i].Clicked += Button_SelectHole_Letter;

                    grid.Children.Add(mvButtonLetter[i], 0, i);
                }
            }
            return grid;
        }

        private void Button_SelectHole_Letter(object sender, EventArgs e)
        {
            // The hole before this click is passed to SelectHole_Begin as its last argument.
            int nCur = mIndexHole;

            // 取字母: A. B, C, D
            String sLetterSR = ((Button)sender).Text;
            int nSelectLetter_B = 0;

            // Only the first mNumFairway / 9 letters are searched; a text that matches none leaves
            // the column at 0, which is A.
            for (int i = 0; i < mNumFairway / 9; i++)//场数
            {
                if (sLetterSR == mvButtonLetter[i].Text)
                {
                    nSelectLetter_B = i;
                }
            }

            this.mIndexLetterSelect = nSelectLetter_B;

            // 场行归零. 从第一个场地开始. 如 A1
            this.mIndexNumSelect = 0;

            // For example, clicking C gives 2 * 9 + 0 + 1 = 19.
            this.mIndexHole = this.mIndexLetterSelect * 9 + this.mIndexNumSelect + 1;

            // The selection fields are already changed before this call; when it returns false
            // nothing is redrawn, but the fields keep the new values.
            if (this.mPageCanvas.SelectHole_Begin(out string sHoleDate, out string sHoleXY,
                this.mIndexLetterSelect,
                this.mIndexNumSelect,
                this.mIndexHole,
                nCur))
            {
                ShowLetterNum();
                SetHolePos(sHoleDate, sHoleXY);
            }
        }

        void ShowLetterNum()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // HoleName_Letter derives the letter from mIndexHole, not from
                    // mIndexLetterSelect.
                    mLableHole_SelectHole.Text = HoleName_Letter(this.mIndexHole) + " 场";
                    mLableCourtName_SelectHole.Text = this.mCourtName;

                    // The selected row gets the dark background and white text; every other number
                    // button gets the light colours.
                    for (int i = 0; i < 9; i++)
                    {
                        if (this.mIndexNumSelect == i)
                        {
                            mvButtonNum[i].BackgroundColor = Color.FromRgb(2, 35, 28);
                            mvButtonNum[i].TextColor = Color.White;
                        }
                        else
                        {
                            mvButtonNum[i].BackgroundColor = Color.FromRgb(230, 230, 230);
                            mvButtonNum[i].TextColor = Color.FromRgb(47, 150, 94);
                        }
                    }

                    int nLetter = this.mNumFairway / 9;//可能值 2,3,4

                    // Only the used letter buttons are recoloured; hidden ones keep whatever
                    // colours they had.
                    for (int i = 0; i < nLetter; i++)
                    {
                        if (this.mIndexLetterSelect == i)
                        {
                            mvButtonLetter[i].BackgroundColor = Color.FromRgb(2, 35, 28);
                            mvButtonLetter[i].TextColor = Color.White;
                        }
                        else
                        {
                            mvButtonLetter[i].BackgroundColor = Color.FromRgb(230, 230, 230);
                            mvButtonLetter[i].TextColor = Color.FromRgb(47, 150, 94);
                        }
                    }

                    // Only C and D change visibility, A and B stay as they are; a count outside 2
                    // to 4 leaves C and D in their previous state.
                    if(nLetter == 2)
                    {
                        mvButtonLetter[2].IsVisible = false;
                        mvButtonLetter[3].IsVisible = false;
                    }else if(nLetter == 3)
                    {
                        mvButtonLetter[2].IsVisible = true;
                        mvButtonLetter[3].IsVisible = false;
                    }
                    else if (nLetter == 4)
                    {
                        mvButtonLetter[2].IsVisible = true;
                        mvButtonLetter[3].IsVisible = true;
                    }


                }
                catch (Exception ex)
                {
                }
            });
        }

        String HoleName_Letter(int index)
        {
            // (index + 8) / 9 rounds index / 9 up: 9 gives 17 / 9 = 1 (A), 10 gives 18 / 9 = 2
            // (B), and 0 gives 0 and an empty string.
            int n = (index + 8) / 9;
            String sLetter = "";

            if (n == 1) sLetter = "A";
            else if (n == 2) sLetter = "B";
            else if (n == 3) sLetter = "C";
            else if (n == 4) sLetter = "D";

            return sLetter;
        }

        /// <summary>
        /// 点击切换场 1,2,3,4,5,6,7,8,9
        /// </summary>
        private void Button_SelectHole_Num(object sender, EventArgs e)
        {
            // The hole before this click is passed to SelectHole_Begin as its last argument.
            int nCur = mIndexHole;

            // 取数字
            String sNumSR = ((Button)sender).Text;
            int nSelectNum_B = 0;

            // The clicked text "1" to "9" is matched against the pad to get the zero-based row; no
            // match leaves it at 0.
            for (int i = 0; i < 9; i++)
            {
                if (sNumSR == mvButtonNum[i].Text)
                {
                    nSelectNum_B = i;
                }
            }

            this.mIndexNumSelect = nSelectNum_B;

            // With no letter selected after a course switch, the letter falls back to 0, which is A.
            if (this.mIndexLetterSelect < 0)
            {
                this.mIndexLetterSelect = 0;
            }

            // For example, letter B with button "5" gives 1 * 9 + 4 + 1 = 14.
            this.mIndexHole = this.mIndexLetterSelect * 9 + this.mIndexNumSelect + 1;

            // As with the letter handler, the fields are already changed; only a true result
            // redraws the labels and buttons.
            if (this.mPageCanvas.SelectHole_Begin(out string sHoleDate, out string sHoleXY,
                this.mIndexLetterSelect,
                this.mIndexNumSelect,
                this.mIndexHole,
                nCur))
            {
                ShowLetterNum();
                SetHolePos(sHoleDate, sHoleXY);
            }
        }

        /// <summary>
        /// 弹出球场名称列表
        /// </summary>
        private void Button_SelectCourtTotal(object sender, EventArgs e)
        {
            // The current hole is passed to SelectCourtName_Begin before the selection is cleared.
            int nCur = this.mIndexHole;

            // The selection is cleared before the call, so whatever the result, the fields read as
            // no hole picked; a later number click falls back to letter A.
            this.mIndexLetterSelect = -1;
            this.mIndexNumSelect = -1;
            this.mIndexHole = 0;

            // Labels are redrawn only when SelectCourtName_Begin returns true.
            if (this.mPageCanvas.SelectCourtName_Begin(nCur))
            {
                // The old date and position no longer match any selected hole, so they are cleared
                // along with the selection.
                this.m_sHoleDate = "";
                this.m_sHoleXY = "";

                ShowLetterNum();
                SetHolePos(m_sHoleDate, m_sHoleXY);
            }
        }

        /// <summary>
        /// 手表图片和 Label 距离变化.
        /// </summary>
        Grid SetWatchGrid()
        {
            Grid grid = new Grid();

            // Fixed height request for this row, on top of its star share of the outer grid.
            grid.HeightRequest = 320;// 调大图片

            grid.BackgroundColor = Color.FromRgb(200, 200, 200);
            grid.Margin = new Thickness(0, 0, 0, 0);
            grid.RowSpacing = 0;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            // Ten star rows totalling 101 parts: titles in rows 1, 4 and 7 and values in rows 2, 5
            // and 8, with spacer rows between; the middle column takes 6 of 10 parts.
            double[] aRows = new double[] { 18, 7, 10, 3, 7, 18, 3, 7, 10, 18 };
            double[] aColumns = new double[] { 2, 6, 2 };

            for (int i = 0; i < aRows.Length; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(aRows[i], GridUnitType.Star) });
            }

            for (int i = 0; i < aColumns.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(aColumns[i], GridUnitType.Star) });
            }

            // The watch picture is read as an embedded resource of this assembly, so the resource
            // name must match the embedded file.
            Assembly assembly = GetType().GetTypeInfo().Assembly;
            ImageSource image1_Horzbar = ImageSource.FromResource("briratec.Media.main.watch.png", assembly);

            ImageButton imageButton1 = new ImageButton()
            {
                BackgroundColor = Color.FromRgb(200, 200, 200),
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 500,   //设置控件宽度
                HeightRequest = 500,  //设置控件高度
                Source = image1_Horzbar
            };
            // Spans all 3 columns and all 10 rows; the labels added after it draw on top of the
            // picture.
            grid.Children.Add(imageButton1, 0, 3, 0, 10);

            Label lable0 = new Label
            {
                Style = mStylabel2,
                Text = "后沿",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };
            grid.Children.Add(lable0, 1, 1);

            this.mLabelDisToB = new Label
            {
                Style = mStylabel3,
                Text = "",
            };
            grid.Children.Add(mLabelDisToB, 1, 2);

            Label lable1 = new Label
            {
                Style = mStylabel2,
                Text = "旗杆",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };

            grid.Children.Add(lable1, 1, 4);

            this.mLabelDisToHole = new Label
            {
                Style = mStylabel3,
                FontSize = 48,
                Text = "",
            };
            // The flag distance overrides the style's font size 26 with 48, so it stands out from
            // the two edge distances.
            grid.Children.Add(mLabelDisToHole, 1, 5);

            Label lable2 = new Label
            {
                Style = mStylabel2,
                Text = "前沿",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };
            grid.Children.Add(lable2, 1, 7);

            this.mLabelDisToT = new Label
            {
                Style = mStylabel3,
                Text = "",
            };
            grid.Children.Add(mLabelDisToT, 1, 8);

            return grid;
        }

        /// <summary>
        /// 日历. 经纬度
        /// </summary>
        Grid SetHolePosGrid()
        {
            Grid grid = new Grid();

            // 定义背景颜色
            grid.BackgroundColor = Color.FromRgb(200, 200, 200);
            grid.Margin = new Thickness(0, 0, 0, 0);
            grid.RowSpacing = 0;
            grid.VerticalOptions = LayoutOptions.FillAndExpand;

            // 定义行
            grid.RowDefinitions = new RowDefinitionCollection
        {
            new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
        };

            // 定义列
            grid.ColumnDefinitions = new ColumnDefinitionCollection
        {
            new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) },
            new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) },
            new ColumnDefinition { Width = new GridLength(0.01, GridUnitType.Star) },
            new ColumnDefinition { Width = new GridLength(0.12, GridUnitType.Star) },
            new ColumnDefinition { Width = new GridLength(0.12, GridUnitType.Star) }
        };

            // 20240517 弹窗界面顶部，左边： 时间. 如 2024-05-17
            mLabelDate = new Label
            {
                Text = "",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 26,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center,

            };

            // 弹窗界面顶部。右边。 经纬度
            mLabelHolePos = new Label
            {
                Text = "",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 32,
                FontAttributes = FontAttributes.Bold,
                WidthRequest = 300,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            // Only the first two of the five columns hold labels; the remaining 0.01, 0.12 and
            // 0.12 out of 1.35 parts leave space at the right.
            grid.Children.Add(mLabelDate, 0, 0);
            grid.Children.Add(mLabelHolePos, 1, 0);

            return grid;
        }


        void InitStyle()
        {
            // Shared by the number, letter and course-name buttons; the course-name button
            // overrides its colours and width.
            mStyleButton6 = new Style(typeof(Button))
            {
                Setters = {
                    new Setter() { Property = Button.BackgroundColorProperty , Value = Color.FromRgb(2, 35, 28) },
                    new Setter() { Property = Button.CornerRadiusProperty , Value = 5 },
                    new Setter() { Property = Button.WidthRequestProperty , Value = 180 },
                    new Setter() { Property = Button.HeightRequestProperty , Value = 250 },

                    new Setter() { Property = Button.BorderColorProperty , Value = Color.FromRgb(52, 124, 104) },
                    new Setter() { Property = Button.BorderWidthProperty , Value = 1 },
                    new Setter() { Property = Button.TextColorProperty , Value = Color.White},
                    new Setter() { Property = Button.FontSizeProperty,Value = 28},
                    new Setter() { Property = Button.HorizontalOptionsProperty,Value = LayoutOptions.Center},
                    new Setter() { Property = Button.VerticalOptionsProperty,Value = LayoutOptions.Center},
                    new Setter() { Property = Button.PaddingProperty,Value = new Thickness(0, 0, 0, 0)}
                }
            };

            // Used only by the hole-letter label under the number pad.
            mStylabel5 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter() { Property = Button.BackgroundColorProperty , Value = Color.FromRgb(240, 240, 240) },
                    new Setter() { Property = Button.WidthRequestProperty , Value = 260 },
                    new Setter() { Property = Button.HeightRequestProperty , Value = 37 },
                    new Setter() { Property = Label.TextColorProperty, Value = Color.FromRgb(47, 150, 94) },
                    new Setter() { Property = Label.FontSizeProperty,Value = 28},


                    new Setter() { Property = Label.HorizontalTextAlignmentProperty,Value = TextAlignment.Center},
                    new Setter() { Property = Label.VerticalTextAlignmentProperty,Value = TextAlignment.Center},

                    new Setter() { Property = Label.PaddingProperty,Value = new Thickness(0, 0, 0, 0)}
                }
            };

            // Used by the three title labels over the watch picture, which override its font size
            // 22 with the platform Medium size.
            mStylabel2 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter() { Property = Button.WidthRequestProperty , Value = 260},
                    new Setter() { Property = Label.TextColorProperty, Value = Color.Black},
                    new Setter() { Property = Label.FontSizeProperty,Value = 22},
                    new Setter() { Property = Label.HorizontalTextAlignmentProperty,Value = TextAlignment.Center},
                    new Setter() { Property = Label.VerticalTextAlignmentProperty,Value = TextAlignment.Center},

                    new Setter() { Property = Label.PaddingProperty,Value = new Thickness(0, 0, 0, 0)}
                }
            };

            // Used by the three distance labels; the flag distance overrides its font size of 26.
            mStylabel3 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter() { Property = Button.WidthRequestProperty , Value = 100},
                    new Setter() { Property = Label.TextColorProperty, Value = Color.Black},
                    new Setter() { Property = Label.FontSizeProperty,Value = 26},
                    new Setter() { Property = Label.HorizontalTextAlignmentProperty,Value = TextAlignment.Center},
                    new Setter() { Property = Label.VerticalTextAlignmentProperty,Value = TextAlignment.Center},

                    new Setter() { Property = Label.PaddingProperty,Value = new Thickness(0, 0, 0, 0)}
                }
            };
        }
    }
}
