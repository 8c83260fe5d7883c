/*
 * Builds a club-picker grid each time the page appears, places it in a fixed 1080 by 2500 Frame
 * and makes that Frame the page content. The club buttons take their labels from the entries of
 * mPageCanvas.mvPoles by index, so the order of that shared list decides which club sits on which
 * button. Clicking a club stores its text in mStrPoleSelected, repaints the buttons so only those
 * with matching text are yellow, and enables the OK button, whose click calls OKRecordBeginBall.
 * The grid is returned with IsVisible set to false and stays hidden until that is set to true.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Permissions;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace WelreTix
{
    /// <summary>
    /// 开球
    /// </summary>
    public class BeginBall : ContentPage
    {
        private List<List<RecordFall>> mvv_RecordFall = new List<List<RecordFall>>();
        private List<RecordFall> mvRecordFall;//球落点记录
        /// <summary>
        /// Text of the most recently clicked club button. OnAppearing does not clear it when it
        /// rebuilds the grid, so it can outlive the yellow highlight that marked it.
        /// </summary>
        private string mStrPoleSelected;
        private string mNamePlayer;
        private Label mLabelTitleCurrentPole, mLabelTitleRecordClickBall, mLabelDistance_ClickBall, mLabelDistanceToHole_ClickBall, mLabelTitleRecordIntoHole, mLabelCurrentHole, mLabelCurrentHole_Poles, mLabelDistance_IntoHole;
        private Button mbtnOKRecordBeginBall;
        /// <summary>
        /// Fourteen club buttons, laid out three per row. GridSelectPole replaces every entry each
        /// time it runs.
        /// </summary>
        private Button[] mBtnChoosePole_BeginBall = new Button[14];
        /// <summary>
        /// Must be set before the page appears: the club buttons take their names from its mvPoles.
        /// </summary>
        public PageCanvas mPageCanvas;
        /// <summary>
        /// 页面显示生命周期
        /// </summary>
        protected override void OnAppearing()
        {
            // The grid is rebuilt on every appearance, so highlights and the disabled OK state
            // from an earlier visit are discarded.
            Grid gridRoot = GridSelectPole();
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
        private void ToRecordBeginBall()
        {
        }
        public Grid GridSelectPole()
        {
            Grid gridPole = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 83),
                Margin = new Thickness(10),
                RowSpacing = 1,
                ColumnSpacing = 1,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Ten star-sized rows. Row 0 holds the title, rows 2 to 6 the club buttons and row 8
            // the Cancel and OK buttons. The 0.3 rows 1, 7 and 9 act as gaps.
            double[] all = new double[] { 1, 0.3, 1, 1, 1, 1, 1, 0.3, 1, 0.3 };
            for (int i = 0; i < all.Length; i++)
            {
                gridPole.RowDefinitions.Add(new RowDefinition { Height = new GridLength(all[i], GridUnitType.Star) });
            }
            // Five columns. The three wide middle ones (1 to 3) take the club buttons, and the
            // thin 0.2 columns border them.
            double[] two = new double[] { 0.2, 1, 1, 1, 0.2 };
            for (int i = 0; i < two.Length; i++)
            {
                gridPole.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(two[i], GridUnitType.Star) });
            }
            Style styleClubname = new Style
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
            Style styleChoosePole = new Style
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
            //当前杆
            mLabelTitleCurrentPole = new Label { Style = styleClubname, Text = "记录当前球杆", FontAttributes = FontAttributes.Bold };
            // Spans columns 0 to 4 of row 0, because the right and bottom bounds are exclusive.
            gridPole.Children.Add(mLabelTitleCurrentPole, 0, 5, 0, 1);
            //球杆
            int column = 0;
            int row = 2;
            int poleTab = 1;
            // Here column is only the button index; the grid column is poleTab, which runs 1, 2, 3
            // and then wraps. With 14 buttons, rows 2 to 5 get three each and row 6 gets the last
            // two, in columns 1 and 2.
            for (column = 0; column < mBtnChoosePole_BeginBall.Length; column++)
            {
                mBtnChoosePole_BeginBall[column] = new Button { Text = column < mPageCanvas.mvPoles.Count ? mPageCanvas.mvPoles[column] : "", Style = styleChoosePole };
                mBtnChoosePole_BeginBall[column].Clicked += button_SelectPole_BeginBall;
                // Each button is named after the club at its index in mvPoles; buttons beyond the
                // list stay blank. A button's text is what becomes mStrPoleSelected when it is clicked.
                gridPole.Children.Add(mBtnChoosePole_BeginBall[column], poleTab, row);
                poleTab++;
                // poleTab reaches 4 after the third button of a row. Since 4 % 3 == 1, it wraps
                // back to column 1 on the next row.
                if (poleTab % 3 == 1)
                {
                    poleTab = 1;
                    row++;
                }
            }
            Button btnCancelSelectPole;
            btnCancelSelectPole = new Button { Text = "取消", Style = styleChoosePole, BackgroundColor = Color.Red };
            btnCancelSelectPole.Clicked += (object sender, EventArgs args) =>
            {
                return;
            };
            // Cancel spans columns 0 and 1 of row 8, mirrored by OK in columns 3 and 4.
            gridPole.Children.Add(btnCancelSelectPole, 0, 2, 8, 9);
            // OK starts disabled and only a club click enables it, so OKRecordBeginBall cannot run
            // before a club has been clicked on this grid.
            mbtnOKRecordBeginBall = new Button { Text = "确定", Style = styleChoosePole, BackgroundColor = Color.Red, IsEnabled = false };
            mbtnOKRecordBeginBall.Clicked += (object sender, EventArgs args) =>
            {
                OKRecordBeginBall();
                return;
            };
            gridPole.Children.Add(mbtnOKRecordBeginBall, 3, 5, 8, 9);
            gridPole.IsVisible = false;
            return gridPole;
        }//end//public Grid GridSelectPole()
        private void button_SelectPole_BeginBall(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to the club buttons created in
            // GridSelectPole.
            Button btn = (Button)sender;
            string str = btn.Text;
            mStrPoleSelected = str;
            // Repainting is posted to the main thread. Buttons are matched by text, not by
            // reference, so every button whose text equals the clicked one's turns yellow and all
            // others revert to the default blue and white.
            Device.BeginInvokeOnMainThread(() =>
            {
                for (int i01 = 0; i01 < mBtnChoosePole_BeginBall.Length; i01++)
                {
                    if (mBtnChoosePole_BeginBall[i01].Text != str)
                    {
                        mBtnChoosePole_BeginBall[i01].BackgroundColor = Color.FromRgb(100, 162, 211);
                        mBtnChoosePole_BeginBall[i01].TextColor = Color.White;
                    }
                    else
                    {
                        mBtnChoosePole_BeginBall[i01].BackgroundColor = Color.Yellow;
                        mBtnChoosePole_BeginBall[i01].TextColor = Color.Black;
                    }
                }
                mbtnOKRecordBeginBall.IsEnabled = true;
            });
        }//end//private void button_SelectPole_BeginBall(object sender, EventArgs e)
        private void OKRecordBeginBall()
        {
        }//end//private void OKRecordBeginBall()
    }//end//public class BeginBall : ContentPage
}
