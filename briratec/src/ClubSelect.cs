/*
 * Lets the user pick the clubs in a bag by toggling wood and iron buttons, then writes the choice
 * back to the shared mPageCanvas.mvPoles list and returns to the root page. Each appearance
 * rebuilds the grid and calls SetPole, which reads the current mvPoles entries into the flags in
 * mWoodPolesYes and mIronPolesYes and colours the buttons to match. The two click handlers flip
 * one flag, recount the selection into mPolsAdd and repaint the clicked button and the count
 * label. The putter is part of every bag: it is counted from the start, shown yellow without a
 * handler, and appended last on confirm.
 */
using System;
using System.Net.Http;
using System.Reflection;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Permissions;
using ZXing;
using ZXing.Net.Mobile.Forms;


namespace WelreTix
{
    /// <summary>
    /// 选杆
    /// </summary>
    public class ClubSelect : ContentPage
    {
        private string mIdPlayer = "";
        private string mNamePlayer = "";
        /// <summary>
        /// Wood button captions. A chosen wood is stored in mvPoles as its caption plus 木.
        /// </summary>
        private string[] mWoodPoles = { "1", "3", "4", "5", "6", "7", "9", "10" };
        /// <summary>
        /// Iron button captions. Numeric ones are stored with a 铁 suffix and the rest as they
        /// stand, so "7" becomes "7铁" while "P46-48°" is unchanged.
        /// </summary>
        private string[] mIronPoles = { "2", "3", "4", "5", "6", "7", "8", "9", "10", "P46-48°", "G50-52°", "S54-56°", "L58-60°", "62°", "64°" };
        /// <summary>
        /// One flag per caption at the same index: 1 means selected, 0 means not.
        /// </summary>
        private int[] mWoodPolesYes = new int[8];//选中限值为1
        private int[] mIronPolesYes = new int[15];//选中限值为1
        private Button[] mbtnChooseWoodPole = new Button[8];
        /// <summary>
        /// Only the first 15 slots get buttons. Every loop that indexes this array is bounded by
        /// mIronPolesYes.Length (15), so the remaining slots are never read.
        /// </summary>
        private Button[] mbtnChooseIronPole = new Button[18];
        /// <summary>
        /// Counts the selected woods and irons plus one for the putter, so the starting value 1
        /// means no other club is chosen. The handlers accept a new selection only while this is at
        /// most 13, which caps the bag at 14 entries, the same count as BeginBall's club buttons.
        /// </summary>
        private int mPolsAdd = 1;
        public PageCanvas mPageCanvas;
        private Label mLabelTitleSelectPole, mLabelChooseNum;
        private Style mStyleClubname, mStyleClubChoose;
        /// <summary>
        /// 页面显示生命周期
        /// </summary>
        protected override void OnAppearing()
        {
            // Rebuilding on each appearance re-runs SetPole, so toggles never confirmed are
            // dropped and the flags again mirror mvPoles.
            Grid gridRoot = GridSelectPoles();
            var frame = new Frame
            {
                WidthRequest = 1080,
                HeightRequest = 2500,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = 0,
                Content = gridRoot,
            };
            Content = frame;
        }
        /// <summary>
        /// Works only after GridSelectPoles has run, because that method creates
        /// mLabelTitleSelectPole.
        /// </summary>
        public void ToSelectTotalPole()
        {
            mLabelTitleSelectPole.Text = "选择球杆  " + mNamePlayer;
        }
        public Grid GridSelectPoles()
        {
            Grid gridPoles = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 83),
                Margin = new Thickness(0),
                Padding = new Thickness(5),
                RowSpacing = 2,
                ColumnSpacing = 2,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Fifteen rows. Row 1 holds the title and back arrow, row 2 the count, rows 3 and 4
            // the woods, rows 6 to 9 the irons, row 11 the putter and row 13 Back and Confirm.
            // Rows 5, 10, 12 and 14 are thin gaps, and row 0 is top space.
            double[] all = new double[] { 0.8, 1.1, 1.0, 1.0, 1.0, 0.4, 1.0, 1.0, 1.5, 1.5, 0.3, 1.0, 0.3, 1.0, 0.3 };
            for (int i = 0; i < all.Length; i++)
            {
                gridPoles.RowDefinitions.Add(new RowDefinition { Height = new GridLength(all[i], GridUnitType.Star) });
            }
            double[] two = new double[] { 0.4, 1.0, 1.0, 1.0, 1.0 };
            for (int i = 0; i < two.Length; i++)
            {
                gridPoles.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(two[i], GridUnitType.Star) });
            }
            mStyleClubname = new Style
                    (
                    targetType: typeof(Label)
                    )
                    {
                    Setters =
                    {
                                    new Setter{ Property=BackgroundColorProperty, Value=Color.FromRgb (197, 219, 232)},
                                    new Setter{ Property=Label.HorizontalTextAlignmentProperty, Value= TextAlignment.Center },
                                    new Setter{ Property=Label.VerticalTextAlignmentProperty, Value=TextAlignment.Center },
                                    new Setter{ Property=Label.PaddingProperty, Value=new Thickness(0,0,0,0)},
                                    new Setter{ Property=Label.WidthRequestProperty, Value=200},
                                    new Setter{ Property=Label.HeightRequestProperty, Value=200},
                                    new Setter{ Property=Label.FontSizeProperty, Value=25}
                                    },
                    };
            mStyleClubChoose = new Style
            (
            typeof(Button)
            )
            {
                    Setters =
                        {
                                    new Setter{ Property=View.HorizontalOptionsProperty, Value=LayoutOptions.Center },
                                    new Setter{ Property=View.VerticalOptionsProperty, Value=LayoutOptions.Center },
                                    new Setter{ Property=BackgroundColorProperty, Value=Color.FromRgb(100, 162, 211)},
                                    new Setter{ Property=WidthRequestProperty, Value=200},
                                    new Setter{ Property=HeightRequestProperty, Value=200},
                                    new Setter{ Property=Button.TextColorProperty, Value=Color.White},
                                    new Setter{ Property=Button.FontSizeProperty, Value=22}
                                    },
            };
            mLabelTitleSelectPole = new Label { Style = mStyleClubname, Text = "选择球杆", FontAttributes = FontAttributes.Bold };
            gridPoles.Children.Add(mLabelTitleSelectPole, 0, 5, 1, 2);

            //返回
            var _assembly = GetType().GetTypeInfo().Assembly;
            // Placed in column 0 of row 1, on top of the title label that spans that row. It is
            // wired to the same handler as the Back button.
            ImageButton imgBtnBack = new ImageButton
            {
                BackgroundColor = Color.FromRgb(197, 219, 232),
                Margin = new Thickness(5),
                WidthRequest = 60,
                HeightRequest = 60,
                Source = ImageSource.FromResource("briratec.Media.main.arrow.png", _assembly)
            };
            gridPoles.Children.Add(imgBtnBack, 0, 1);
            imgBtnBack.Clicked += SelectClubBack;

            mLabelChooseNum = new Label { Style = mStyleClubname, Text = "已选：【】根杆" };
            gridPoles.Children.Add(mLabelChooseNum, 0, 5, 2, 3);
            gridPoles.Children.Add(new Label { Style = mStyleClubname, Text = "木杆" }, 0, 1, 3, 5);
            int column = 1;
            int row = 3;
            // Woods fill columns 1 to 4, four per row. Column 5 satisfies 5 % 4 == 1 and wraps to
            // column 1, so the 8 woods occupy rows 3 and 4.
            for (int i = 0; i < mWoodPoles.Length; i++)
            {
                mbtnChooseWoodPole[i] = new Button { Text = mWoodPoles[i], Style = mStyleClubChoose };
                mbtnChooseWoodPole[i].Clicked += button_SelectPoles_Wood;
                gridPoles.Children.Add(mbtnChooseWoodPole[i], column, row);
                column++;
                if (column % 4 == 1)
                {
                    column = 1;
                    row++;
                }
            }
            gridPoles.Children.Add(new Label { Style = mStyleClubname, Text = "铁杆" }, 0, 1, 6, 12);
            column = 1;
            row = 6;
            // The 15 irons use the same wrap: rows 6, 7 and 8 take four each and row 9 takes the
            // last three.
            for (int i = 0; i < mIronPoles.Length; i++)
            {
                mbtnChooseIronPole[i] = new Button { Text = mIronPoles[i], Style = mStyleClubChoose };
                mbtnChooseIronPole[i].Clicked += button_SelectPoles_Iron;
                gridPoles.Children.Add(mbtnChooseIronPole[i], column, row);
                column++;
                if (column % 4 == 1)
                {
                    column = 1;
                    row++;
                }
            }
            // Display only, with no Clicked handler. The putter is instead counted through the
            // initial value 1 and appended by Ok_SelectPoles.
            var btnPutter = new Button { Text = "推杆", Style = mStyleClubChoose, BackgroundColor = Color.Yellow, TextColor = Color.Black };
            gridPoles.Children.Add(btnPutter, 1, 3, 11, 12);

            Button btnOkSelectPole, btnBackSelectPole;
            btnBackSelectPole = new Button { Text = "返回", Style = mStyleClubChoose, BackgroundColor = Color.Red, WidthRequest=100 };
            btnBackSelectPole.Clicked += SelectClubBack;
            gridPoles.Children.Add(btnBackSelectPole, 0, 2, 13, 14);
            btnOkSelectPole = new Button { Text = "确认选杆", Style = mStyleClubChoose, BackgroundColor = Color.Red, WidthRequest = 150 };
            btnOkSelectPole.Clicked += Ok_SelectPoles;
            gridPoles.Children.Add(btnOkSelectPole, 3, 5, 13, 14);
            // Must run after the buttons exist, because SetPole matches mvPoles entries against
            // the button texts.
            SetPole();
            return gridPoles;
        }
        /// <summary>
        /// Maps each mvPoles entry to a flag by its last character. A 木 suffix matches the rest
        /// against the wood buttons, a 铁 suffix matches it against the iron buttons, and anything
        /// else is matched whole against the irons. For example, "3木" sets wood index 1, "7铁" sets
        /// iron index 5 and "P46-48°" sets iron index 9. "推杆" matches nothing and is covered by the
        /// initial count of 1, and any entry that matches no button is ignored.
        /// </summary>
        private void SetPole()
        {
            int wLenth = mWoodPoles.Length;
            int iLenth = mIronPolesYes.Length;
            int add = 1;
            // The flag arrays persist between appearances, so they are cleared before the list is
            // applied again.
            for (int i = 0; i < wLenth; i++) mWoodPolesYes[i] = 0;
            for (int i = 0; i < iLenth; i++) mIronPolesYes[i] = 0;
            for (int i = 0; i < mPageCanvas.mvPoles.Count; i++)
            {
                string p = mPageCanvas.mvPoles[i];
                // Each entry must be non-empty, because Substring with a start of -1 throws.
                string p2 = p.Substring(p.Length - 1);
                if (p2 == "木")
                {
                    string p1 = p.Substring(0, p.Length - 1);
                    for (int j = 0; j < wLenth; j++)
                    {
                        if (mbtnChooseWoodPole[j].Text == p1)
                        {
                            mWoodPolesYes[j] = 1;
                            break;
                        }
                    }
                }
                else if (p2 == "铁")
                {
                    string p1 = p.Substring(0, p.Length - 1);
                    for (int j = 0; j < iLenth; j++)
                    {
                        if (mbtnChooseIronPole[j].Text == p1)
                        {
                            mIronPolesYes[j] = 1;
                            break;
                        }
                    }
                }
                else
                {
                    string p1 = p;
                    for (int j = 0; j < iLenth; j++)
                    {
                        if (mbtnChooseIronPole[j].Text == p1)
                        {
                            mIronPolesYes[j] = 1;
                            break;
                        }
                    }
                }
            }
            // Uses the same count as the handlers: 1 for the putter plus one per set flag. If
            // mvPoles arrives holding more than 13 such clubs, the handlers refuse new selections
            // until some are removed.
            for (int i = 0; i < wLenth; i++)
            {
                if (mWoodPolesYes[i] == 1)
                {
                    add++;
                }
            }
            for (int i = 0; i < iLenth; i++)
            {
                if (mIronPolesYes[i] == 1)
                {
                    add++;
                }
            }
            mPolsAdd = add;
            // Updates the colour of every button and the count label on the main thread, not just
            // the buttons that changed.
            Device.BeginInvokeOnMainThread(() =>
            {
                for (int i = 0; i < wLenth; i++)
                {
                    if (mWoodPolesYes[i] == 1)
                    {
                        mbtnChooseWoodPole[i].BackgroundColor = Color.Yellow;
                        mbtnChooseWoodPole[i].TextColor = Color.Black;
                    }
                    else
                    {
                        mbtnChooseWoodPole[i].BackgroundColor = Color.FromRgb(100, 162, 211);
                        mbtnChooseWoodPole[i].TextColor = Color.White;
                    }
                }
                for (int i = 0; i < iLenth; i++)
                {
                    if (mIronPolesYes[i] == 1)
                    {
                        mbtnChooseIronPole[i].BackgroundColor = Color.Yellow;
                        mbtnChooseIronPole[i].TextColor = Color.Black;
                    }
                    else
                    {
                        mbtnChooseIronPole[i].BackgroundColor = Color.FromRgb(100, 162, 211);
                        mbtnChooseIronPole[i].TextColor = Color.White;
                    }
                }
                mLabelChooseNum.Text = "已选：【" + add.ToString() + "】根杆";
            });
        }//end//private void SetPole()
        /// <summary>
        /// Rebuilds mvPoles from the flags in a fixed order: woods in caption order, then irons,
        /// then 推杆 last. With woods 1 and 3 and irons 7 and P46-48° selected, the list becomes 1木,
        /// 3木, 7铁, P46-48°, 推杆. SetPole reads that list back into the same flags, and BeginBall
        /// shows it on its buttons in that order.
        /// </summary>
        private void Ok_SelectPoles(object sender, EventArgs e)
        {
            this.mPageCanvas.mvPoles.Clear();//清空球杆记录
            for (int i = 0; i < mWoodPolesYes.Length; i++)
            {
                if (mWoodPolesYes[i] == 1)
                {
                    mPageCanvas.mvPoles.Add(mWoodPoles[i] + "木");
                }
            }
            for (int i = 0; i < mIronPolesYes.Length; i++)
            {
                if (mIronPolesYes[i] == 1)
                {
                    // Utils.IsNumber decides whether the suffix is added. Names it rejects are
                    // stored bare, which is the form SetPole's last branch matches.
                    if (Utils.IsNumber(mIronPoles[i]))
                    {
                        mPageCanvas.mvPoles.Add(mIronPoles[i] + "铁");
                    }
                    else
                    {
                        mPageCanvas.mvPoles.Add(mIronPoles[i]);
                    }
                }
            }
            mPageCanvas.mvPoles.Add("推杆");
            // Posts navigation to the root page on the main thread without animation, and discards
            // any exception it raises.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await Navigation.PopToRootAsync(false);//到MainPage
                }
                catch (Exception) { }
            });
        }//end//private void Ok_SelectPoles(object sender, EventArgs e)
        /// <summary>
        /// 选杆事件（铁杆）
        /// </summary>
        private void button_SelectPoles_Iron(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string str = btn.Text;
            int rePoleiii = 0;
            int wLenth = mWoodPoles.Length;
            int iLenth = mIronPolesYes.Length;
            int add = 1;
            // Finds the clicked caption's index and flips its flag. An unselected club is selected
            // only while mPolsAdd is at most 13. Otherwise the else branch writes 0, which
            // deselects a selected club and leaves an unselected one off. At mPolsAdd 13 a new
            // iron is accepted and the count becomes 14; the next new club sees 14 and stays
            // unselected.
            for (int i = 0; i < mIronPoles.Length; i++)
            {
                if (str == mIronPoles[i])
                {
                    rePoleiii = i;
                    if (mIronPolesYes[i] == 0 && mPolsAdd <= 13)//选定铁杆，不超标
                    {
                        mIronPolesYes[i] = 1;
                        break;
                    }
                    else
                    {
                        mIronPolesYes[i] = 0;
                        break;
                    }
                }
            }
            // The count is recomputed from all flags rather than adjusted by one, and stored for
            // the next click's limit check.
            for (int i = 0; i < wLenth; i++)
            {
                if (mWoodPolesYes[i] == 1)
                {
                    add++;
                }
            }
            for (int i = 0; i < iLenth; i++)
            {
                if (mIronPolesYes[i] == 1)
                {
                    add++;
                }
            }
            mPolsAdd = add;
            // Only the clicked button is repainted. rePoleiii and add are captured for the posted
            // update.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (mIronPolesYes[rePoleiii] == 1)
                {
                    mbtnChooseIronPole[rePoleiii].BackgroundColor = Color.Yellow;
                    mbtnChooseIronPole[rePoleiii].TextColor = Color.Black;
                }
                else
                {
                    mbtnChooseIronPole[rePoleiii].BackgroundColor = Color.FromRgb(100, 162, 211);
                    mbtnChooseIronPole[rePoleiii].TextColor = Color.White;
                }
                mLabelChooseNum.Text = "已选：【" + add.ToString() + "】根杆";
            });
        }//end//private void button_SelectPoles_Iron(object sender, EventArgs e)
       /// <summary>
        /// 选杆事件（木杆）
        /// </summary>
        private void button_SelectPoles_Wood(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string str = btn.Text;
            int rePoleiii = 0;
            int wLenth = mWoodPoles.Length;
            int iLenth = mIronPolesYes.Length;
            int add = 1;
            // Uses the same toggle and limit as the iron handler and shares mPolsAdd with it, so
            // woods and irons count toward one total.
            for (int i = 0; i < mWoodPoles.Length; i++)
            {
                if (str == mWoodPoles[i])
                {
                    rePoleiii = i;
                    if (mWoodPolesYes[i] == 0 && mPolsAdd <= 13)//选定木杆，不超标
                    {
                        mWoodPolesYes[i] = 1;
                        break;
                    }
                    else
                    {
                        mWoodPolesYes[i] = 0;
                        break;
                    }
                }
            }
            for (int i = 0; i < wLenth; i++)
            {
                if (mWoodPolesYes[i] == 1)
                {
                    add++;
                }
            }
            for (int i = 0; i < iLenth; i++)
            {
                if (mIronPolesYes[i] == 1)
                {
                    add++;
                }
            }
            mPolsAdd = add;
            // Repaints only the clicked wood button and refreshes the shared count label.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (mWoodPolesYes[rePoleiii] == 1)
                {
                    mbtnChooseWoodPole[rePoleiii].BackgroundColor = Color.Yellow;
                    mbtnChooseWoodPole[rePoleiii].TextColor = Color.Black;
                }
                else
                {
                    mbtnChooseWoodPole[rePoleiii].BackgroundColor = Color.FromRgb(100, 162, 211);
                    mbtnChooseWoodPole[rePoleiii].TextColor = Color.White;
                }
                mLabelChooseNum.Text = "已选：【" + add.ToString() + "】根杆";
            });
        }//end//private void button_SelectPoles_Wood(object sender, EventArgs e)
        /// <summary>
        /// 选杆返回
        /// </summary>
        private void SelectClubBack(object sender, EventArgs e)
        {
            // Leaves without touching mvPoles, so flags changed on this page are not saved. The
            // next appearance rebuilds them from the list.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await Navigation.PopToRootAsync(false);
                }
                catch (Exception) { }
            });
        }//end//private void SelectClubBack(object sender, EventArgs e)
    }//end//public class ClubSelect : ContentPage
}
