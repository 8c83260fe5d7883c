/*
 * Builds a page for recording a ball's current area and the pole used. One group of nine buttons
 * picks the area, and a second group of fourteen buttons picks the pole, whose labels come from
 * mPageCanvas.mvPoles. Each time the page appears, OnAppearing calls GridRecordClick to build a
 * fresh grid, wire the click handlers and fill the pole labels through SetPole. The area and pole
 * handlers store the clicked button's text in mStrTypeFallArea or mStrPoleSelected, then repaint
 * their group so matching buttons turn yellow. The return and pole-confirm buttons pop the
 * navigation stack back to its root.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace WelreTix
{
    public class ClickBall : ContentPage
    {
        /// <summary>
        /// Text of the last pole button clicked; OnAppearing never clears it, so it survives
        /// rebuilds of the grid.
        /// </summary>
        public string mStrPoleSelected;
        /// <summary>
        /// Text of the last area button clicked; like mStrPoleSelected, it is kept across
        /// appearances.
        /// </summary>
        public string mStrTypeFallArea;
        /// <summary>
        /// Must be assigned before the page appears, because GridRecordClick calls SetPole, which
        /// reads mPageCanvas.mvPoles.
        /// </summary>
        public PageCanvas mPageCanvas;

        private Label mLabelTitleRecordClickBall;

        private Label mLabelDistance_ClickBall;
        private Label mLabelDistanceToHole_ClickBall;

        private Button mBtnCancel_ClickBall;
        private Button mBtnOK_FallPos;
        private Button mBtnOK_SelectPole;

        /// <summary>
        /// Nine area buttons, filled row by row into grid rows 3-5, columns 1-3.
        /// </summary>
        private Button[] mBtnChooseDropArea = new Button[9];
        /// <summary>
        /// Fourteen pole buttons placed three per row, starting at row 8.
        /// </summary>
        private Button[] mBtnChoosePole_ClickBall = new Button[14];

        /// <summary>
        /// Rebuilds the whole layout on every appearance, so earlier highlight colours are lost and
        /// the button fields now point to the new instances.
        /// </summary>
        protected override void OnAppearing()
        {
            Grid grid = GridRecordClick();

            // The fixed 1080 by 2500 size request is the height that the grid's star rows divide
            // among themselves.
            Frame frame = new Frame
            {
                WidthRequest = 1080,
                HeightRequest = 2500,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = 0,
                Content = grid
            };

            Content = frame;
        }

        public Grid GridRecordClick()
        {
            Grid grid = new Grid
            {
                BackgroundColor = Color.FromRgb(46, 153, 83),
                Margin = new Thickness(0),
                Padding = new Thickness(5),
                RowSpacing = 1,
                ColumnSpacing = 1,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // The star weights sum to 15.5, so row 1 (1.2) gets 1.2/15.5 of the height. Rows 0, 7
            // and 14 receive no children and only add spacing.
            double[] rowsDefinition = { 0.8, 1.2, 1 , 1 , 1 , 1 , 1 , 0.5, 1.3, 1.3, 1.3, 1.3, 1.3, 1, 0.5};
            for (int i = 0; i < rowsDefinition.Length; i++)
            {
                grid.RowDefinitions.Add(
                    new RowDefinition { Height = new GridLength(rowsDefinition[i], GridUnitType.Star) });
            }
            // Column 0 holds the section labels and gets 0.8 of the 3.8 total width.
            double[] colsDefinition = { 0.8, 1, 1, 1 };
            for (int i = 0; i < colsDefinition.Length; i++)
            {
                grid.ColumnDefinitions.Add(
                    new ColumnDefinition { Width = new GridLength(colsDefinition[i], GridUnitType.Star) });
            }

            // Buttons that later set BackgroundColor or WidthRequest directly override these style
            // values.
            Style labelStyle = new Style(typeof(Label))
            {
                Setters =
                    {
                        new Setter { Property = Label.BackgroundColorProperty, Value = Color.FromRgb(197, 219, 232)},
                        new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center},
                        new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
                        new Setter { Property = Label.PaddingProperty, Value = new Thickness(0, 0, 0, 0) },
                        new Setter { Property = Label.WidthRequestProperty, Value = 200},
                        new Setter { Property = Label.HeightRequestProperty, Value = 200},
                        new Setter { Property = Label.FontSizeProperty, Value = 25}
                    }
            };
            Style buttonDefaultStyle = new Style(typeof(Button))
            {
                Setters =
                    {
                        new Setter { Property = Button.HorizontalOptionsProperty, Value = LayoutOptions.Center},
                        new Setter { Property = Button.VerticalOptionsProperty, Value = LayoutOptions.Center},
                        new Setter { Property = Button.BackgroundColorProperty, Value = Color.FromRgb(100, 162, 211)},
                        new Setter { Property = Button.WidthRequestProperty, Value = 200},
                        new Setter { Property = Button.HeightRequestProperty, Value = 200},
                        new Setter { Property = Button.TextColorProperty, Value = Color.White},
                        new Setter { Property = Button.FontSizeProperty, Value = 22}
                }
            };
            
            mLabelTitleRecordClickBall = new Label { Style = labelStyle, Text = "记录击球点和用杆", FontAttributes = FontAttributes.Bold };
            // Children.Add(view, left, right, top, bottom) takes exclusive right and bottom edges,
            // so the title spans columns 0-3 of row 1.
            grid.Children.Add(mLabelTitleRecordClickBall, 0, 4, 1, 2);

            grid.Children.Add(new Label { Style = labelStyle, Text = "距离" }, 0, 1, 2, 3);
            mLabelDistance_ClickBall = new Label { Style = labelStyle, Text = ""};
            grid.Children.Add(mLabelDistance_ClickBall, 1, 2, 2, 3);

            grid.Children.Add(new Label { Style = labelStyle, Text = "到洞" }, 2, 3, 2, 3);
            mLabelDistanceToHole_ClickBall = new Label { Style = labelStyle, Text = ""};
            grid.Children.Add(mLabelDistanceToHole_ClickBall, 3, 4, 2, 3);

            // Spans rows 3-5, beside the three rows of area buttons.
            grid.Children.Add(new Label { Style = labelStyle, Text = "当前区域" }, 0, 1, 3, 6);

            string[] nameBtn = new string[] { "果岭", "球道", "长草", "脱困区", "沙坑", "发球台", "红桩", "黄桩", "界外" };
            int numBtn = 0;
            // numBtn advances across each row before moving down, so index 4 lands at row 4,
            // column 2, and index 8 at row 5, column 3.
            for (int row = 3; row < 6; row++)
            {
                for (int col = 1; col < 4; col++)
                {
                    mBtnChooseDropArea[numBtn] = new Button
                    {
                        Text = nameBtn[numBtn]
                    };
                    mBtnChooseDropArea[numBtn].Style = buttonDefaultStyle;

                    grid.Children.Add(mBtnChooseDropArea[numBtn], col, row);
                    numBtn++;
                }
            }

            for (int i = 0; i < nameBtn.Length; i++)
            {
                mBtnChooseDropArea[i].Clicked += buttons_DropAreaSelect;
            }

            // Confirms the area and spans columns 2-3 of row 6, just below the area buttons.
            mBtnOK_FallPos = new Button { Text = "确认区域",
                Style = buttonDefaultStyle,
                BackgroundColor = Color.Red, WidthRequest = 150 };
            mBtnOK_FallPos.Clicked += (sender, args) =>
            {
                OkConformFallBall();
            };

            grid.Children.Add(mBtnOK_FallPos, 2, 4, 6, 7);

            grid.Children.Add(new Label { Style = labelStyle, Text = "选杆" }, 0, 1, 8, 13);
            // Trace: buttons 0-2 go in row 8, columns 1-3, and buttons 3-11 fill rows 9-11.
            // Buttons 12 and 13 take columns 1-2 of row 12, inside the label's span of rows 8-12.
            int row1 = 8;
            int col1 = 1;
            for (int i = 0; i < 14; i++)
            {
                mBtnChoosePole_ClickBall[i] = new Button
                {
                    Style = buttonDefaultStyle,
                    Text = ""
                };
                mBtnChoosePole_ClickBall[i].Clicked += button_SelectPole_ClickBall;

                grid.Children.Add(mBtnChoosePole_ClickBall[i], col1, row1);
                col1++;
                // After the third column, col1 becomes 4, and 4 % 3 == 1 wraps it back to column 1
                // on the next row.
                if(col1 % 3 == 1)
                {
                    col1 = 1;
                    row1++;
                }
            }

            mBtnCancel_ClickBall = new Button {
                Style = buttonDefaultStyle,
                Text = "返回",
                BackgroundColor = Color.Red, WidthRequest = 100 };
            mBtnCancel_ClickBall.Clicked += (sender, args) =>
            {
                // Any exception from the pop is caught and discarded, so a failed navigation
                // leaves the page showing.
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
            };

            grid.Children.Add(mBtnCancel_ClickBall, 0, 2, 13, 14);

            mBtnOK_SelectPole = new Button
            {
                Text = "确认选杆",
                Style = buttonDefaultStyle,
                BackgroundColor = Color.Red,
                WidthRequest = 150
            };
            mBtnOK_SelectPole.Clicked += (sender, args) =>
            {
                OkConformSelectPole_ClickBall();
            };

            grid.Children.Add(mBtnOK_SelectPole, 2, 4, 13, 14);

            // Must run after the pole buttons are created, because it writes their Text.
            SetPole();

            return grid;
        }
        /// <summary>
        /// Copies the pole names in order. Buttons past mvPoles.Count keep their empty text.
        /// </summary>
        private void SetPole()
        {
            for (int i = 0; i < mPageCanvas.mvPoles.Count; i++)
            {
                mBtnChoosePole_ClickBall[i].Text = mPageCanvas.mvPoles[i];
            }
        }
        private void ToRecordClick()
        {
        }
        /// <summary>
        /// Shared by all nine area buttons; the sender identifies which one was clicked.
        /// </summary>
        private void buttons_DropAreaSelect(object sender, EventArgs e)
        {
            // The selection is matched by text, so every button whose Text equals the clicked one
            // is highlighted.
            string strSelect = ((Button)sender).Text;
            mStrTypeFallArea = strSelect;
            // The field is stored at once, while the repaint is queued to the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                for (int i = 0; i < mBtnChooseDropArea.Length; i++)
                {
                    if (mBtnChooseDropArea[i].Text == strSelect)
                    {
                        mBtnChooseDropArea[i].BackgroundColor = Color.Yellow;
                        mBtnChooseDropArea[i].TextColor = Color.Black;
                    }
                    else
                    {
                        // Restores the same blue and white that buttonDefaultStyle sets, since
                        // local values override the style.
                        mBtnChooseDropArea[i].BackgroundColor = Color.FromRgb(100, 162, 211);
                        mBtnChooseDropArea[i].TextColor = Color.White;
                    }
                }
                mBtnOK_FallPos.BackgroundColor = Color.Red;
                mBtnOK_FallPos.IsEnabled = true;
            });
        }
        private void OkConformFallBall()
        {

        }
        /// <summary>
        /// Matches pole buttons by text, so clicking a button left empty by SetPole highlights
        /// every empty button together.
        /// </summary>
        private void button_SelectPole_ClickBall(object sender, EventArgs e)
        {
            string strSelect = ((Button)sender).Text;
            mStrPoleSelected = strSelect;
            Device.BeginInvokeOnMainThread(() =>
            {
                for (int i = 0; i < mBtnChoosePole_ClickBall.Length; i++)
                {
                    if (mBtnChoosePole_ClickBall[i].Text != strSelect)
                    {
                        mBtnChoosePole_ClickBall[i].BackgroundColor = Color.FromRgb(100, 162, 211);
                        mBtnChoosePole_ClickBall[i].TextColor = Color.White;
                    }
                    else
                    {
                        mBtnChoosePole_ClickBall[i].BackgroundColor = Color.Yellow;
                        mBtnChoosePole_ClickBall[i].TextColor = Color.Black;
                    }
                }
                mBtnOK_SelectPole.IsEnabled = true;
            });
        }
        /// <summary>
        /// Returns to the root page. The chosen pole remains only in mStrPoleSelected.
        /// </summary>
        private void OkConformSelectPole_ClickBall()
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
        }
    }
}
