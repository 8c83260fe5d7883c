/*
 * Shows a popup that starts a shot record. It is a five-column grid with a tab row on top, two
 * info labels, nine image buttons loaded from embedded resources, and a block of selectable club
 * tiles read from "SelectPoles.b" in local app data. BeginShow builds the layout only once, and
 * every call pushes the popup. The "..." button opens a DlgSelectPole that shares this page's
 * canvas; when that dialog disappears, the tiles are removed and read again from the file. Each
 * tile reports its taps to GridButtonPressed, which deselects the other tiles, so at most one
 * stays selected after a tap.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

using Rg.Plugins.Popup.Extensions;
using System.IO;
using Rg.Plugins.Popup.Services;

namespace WelreTix
    {
    public class DlgRecordStart : Rg.Plugins.Popup.Pages.PopupPage
        {
        /// <summary>
        /// Holds the nine image buttons in the order they were created. GridMain adds to this list
        /// and no shown code reads from it.
        /// </summary>
        List<ImageButton> mvBtn = new List<ImageButton>();
        /// <summary>
        /// Holds the tiles now on the grid. AddPolesGridButton clears and refills it, and
        /// GridButtonPressed scans it.
        /// </summary>
        List<DlgRecordStart_GridButton> mvGridButton = new List<DlgRecordStart_GridButton>();
        /// <summary>
        /// This page never reads the canvas itself; it only hands it to each DlgSelectPole. The
        /// caller must set it before "..." is clicked, or the dialog gets null.
        /// </summary>
        public PageCanvas mPageCanvas;
        /// <summary>
        /// GridMain sets this before its first AddPolesGridButton call, and the file path is built
        /// from it.
        /// </summary>
        string mLocalAppDataPath;
        /// <summary>
        /// Stays false until the first BeginShow, so later calls reuse the same Content and do not
        /// rebuild it.
        /// </summary>
        bool mbInit;
        Grid mGrid;

        /// <summary>
        /// Can be called again after the popup closes. Only the first call builds the layout; every
        /// call pushes the page.
        /// </summary>
        public void BeginShow()
            {
            if (!mbInit)
                {
                // Tapping outside the frame closes the popup.
                CloseWhenBackgroundIsClicked = true;

                mGrid = GridMain();
                //---------------------------------------
                Frame frame = new Frame
                    {
                    Margin = new Thickness(0, 130, 0, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    CornerRadius = 10,
                    Padding = 0,
                    Content = mGrid,
                    };

                // The 130 top margin on the frame leaves the upper part of the screen uncovered,
                // so the popup sits low on the screen.
                Content = frame;

                mbInit = true;
                }

            // The push is dispatched so it runs on the UI thread whatever thread calls BeginShow.
            // The returned task is not awaited, so the catch only sees exceptions thrown while the
            // push starts.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                try
                    {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                    }
                catch (Exception)
                    { }

            }
            );

            }

        /// <summary>
        /// Builds the whole layout and returns it. As a side effect it sets mLocalAppDataPath and
        /// fills mvBtn and mvGridButton.
        /// </summary>
        public Grid GridMain()
            {
            // The image buttons below use this assembly to resolve their embedded resource names.
            var assembly = IntrospectionExtensions.GetTypeInfo(GetType()).Assembly;

            Grid grid = new Grid
                {
                BackgroundColor = Color.FromRgb(230, 230, 230),

                Margin = new Thickness(0, 0),
                Padding = new Thickness(5, 5, 5, 5),
                RowSpacing = 0,
                ColumnSpacing = 0,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                };


            double[] colpi = { 1, 1, 1, 1, 1 };//整体是5列
            // Eleven star rows that add up to 19, so a 2 row gets 2/19 of the height. Row 0 holds
            // the tabs, rows 1 and 2 the labels, rows 3 and 4 the image buttons, row 5 the stroke
            // label, and rows 6 to 10 the tiles.
            double[] rowpi = { 1.5, 1.5, 1, 2, 2, 1, 2, 2, 2, 2, 2 };

            int i, j;
            int colpiLen = colpi.Length;
            for (j = 0; j < colpiLen; j++)
                {
                grid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                    Width = new GridLength(colpi[j], GridUnitType.Star)
                    });
                }

            for (j = 0; j < rowpi.Length; j++)
                {
                grid.RowDefinitions.Add(new RowDefinition
                    {
                    Height = new GridLength(rowpi[j], GridUnitType.Star)
                    });
                }
            //------------------------------------------------------------------------------------------
            Grid topG = GridTopTab();
            // Children.Add(view, left, right, top, bottom) takes exclusive right and bottom edges,
            // so the tabs cover columns 0 to 4 of row 0 only.
            grid.Children.Add(topG, 0, colpiLen, 0, 1);

            // Label style shared by the full-width text rows: medium font, left aligned,
            // vertically centred, 15 units of side margin.
            Style ls = new Style(typeof(Label))
                {
                Setters =
                    {
                    new Setter
                        {
                        Property = Label.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Medium, typeof (Label))
                        },
                    new Setter
                        {
                        Property = Label.HorizontalOptionsProperty,
                        Value = LayoutOptions.Start
                        },
                    new Setter
                        {
                        Property = Label.VerticalOptionsProperty,
                        Value = LayoutOptions.Center
                        },
                     new Setter
                        {
                        Property = Label.MarginProperty,
                        Value = new Thickness(15,0)
                        }
                        }
                };

            // The distance text is a fixed literal, not a computed value.
            Label ld = new Label { Style = ls, Text = "离前球点: 12码     果岭距离: 411码" };
            grid.Children.Add(ld, 0, colpiLen, 1, 2);

            ld = new Label { Style = ls, Text = "位置类型:" };
            grid.Children.Add(ld, 0, colpiLen, 2, 3);

            //--------------------------------------------

            Style lsBtn = new Style(typeof(ImageButton))
                {
                Setters =
                    {
                    new Setter
                        {
                        // Sizes each image button at 100 by 100. The HorizontalOptions and
                        // VerticalOptions setters are taken from Label, but these are the
                        // inherited View properties, so they also apply to ImageButton.
                        Property = ImageButton.HeightRequestProperty,
                        Value =  100
                        },
                    new Setter
                        {
                        Property =  ImageButton.WidthRequestProperty,
                        Value =  100
                        },
                    new Setter
                        {
                        Property = Label.HorizontalOptionsProperty,
                        Value = LayoutOptions.Center
                        },
                    new Setter
                        {
                        Property = Label.VerticalOptionsProperty,
                        Value = LayoutOptions.Center
                        },


                     new Setter
                        {
                        Property = ImageButton.BackgroundColorProperty,
                        Value = Color.FromRgb(230, 230, 230)
                        },
                       new Setter
                        {
                        Property = ImageButton.CornerRadiusProperty,
                        Value = 10
                        },
                       new Setter
                        {
                        Property = ImageButton.BorderColorProperty,
                        Value = Color.FromRgb(155, 155, 155)
                        },
                       new Setter
                        {
                        Property = ImageButton.BorderWidthProperty,
                        Value = 1
                        },
                          new Setter
                        {
                        Property = ImageButton.PaddingProperty,
                        Value = new Thickness(3,3,3,3)
                        },
                           new Setter
                        {
                        Property =  ImageButton.MarginProperty,
                        Value = new Thickness(5,3,5,3)
                        }
                        }
                };

            // Must be set before AddPolesGridButton runs further down, because that method builds
            // its file path from this value.
            mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            //--------------------------------------------
            //--------类型按钮

            string strPath = "briratec.Media.record.a";
            string suffix = ".png";
            int col = 0;
            int row = 3;
            // Builds resource names by number, for example i=4 gives
            // "briratec.Media.record.a4.png".
            for (i = 1; i <= 9; i++)
                {
                ImageButton cv = new ImageButton
                    {
                    Source = ImageSource.FromResource(strPath + i.ToString() + suffix, assembly),
                    Style = lsBtn
                    };
                // Fills row by row: the first five go in row 3, columns 0 to 4, and the last four
                // in row 4, columns 0 to 3.
                grid.Children.Add(cv, col, row);
                mvBtn.Add(cv);
                col++;
                if (col >= 5)
                    {
                    col = 0;
                    row++;
                    }
                }
            // After the loop row is 4 with col 4, so this moves to row 5 for the stroke label.
            row++;




            //--------
            ld = new Label { Style = ls, Text = "当前洞第 1 杆:" };
            grid.Children.Add(ld, 0, colpiLen, row, row + 1);


            #region 添加球道按钮
            // First build of the tiles, starting at row 6.
            AddPolesGridButton(grid);
            #endregion
            //--------
            Button btn_Sel = new Button
                {
                Text = "...",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Button)),
                TextColor = Color.White,
                BackgroundColor = Color.FromRgb(246, 135, 54),
                CornerRadius = 10,
                Margin = new Thickness(5, 3, 5, 3),
                Padding = 0,
                };

            // Each click creates a new selection popup that shares this page's canvas. When it
            // closes, this page's club buttons are rebuilt from the saved selection.
            btn_Sel.Clicked += (object sender, EventArgs args) =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    DlgSelectPole dlg = new DlgSelectPole();
                    dlg.mPageCanvas = mPageCanvas;
                    // A new handler is attached to each new dialog, so each click closes with
                    // exactly one rebuild.
                    dlg.Disappearing += (s, e) =>
                    {
                        // The old tile grids must be removed first, because AddPolesGridButton
                        // clears mvGridButton and that would lose the references needed to remove
                        // them.
                        foreach (DlgRecordStart_GridButton old in mvGridButton)
                            grid.Children.Remove(old.grid);
                        AddPolesGridButton(grid);
                    };
                    dlg.BeginShow();

                }

                );
            };

            // Cell at column 4, row 8. Tiles fill row 6 onward five per row, so this cell matches
            // the slot of the fifteenth tile.
            grid.Children.Add(btn_Sel, 4, 8);


            return grid;
            }

        /// <summary>
        /// Reads the saved selection as '#'-separated records of exactly three comma fields (type,
        /// top text, bottom text) and adds one tile per record. Empty records and records with
        /// another field count are skipped. For example "1,A,B#x#2,,C" gives two tiles, the second
        /// with an empty top text.
        /// </summary>
        void AddPolesGridButton(Grid grid)
            {
            mvGridButton.Clear();
            int col = 0;
            int row = 6;
            List<string> mvSelected = new List<string>();

            string strPath = Path.Combine(mLocalAppDataPath, "SelectPoles.b");
            string res = MyTool.LocalReadData(strPath);
            // The saved text is split into records on '#'.
            string[] type_lines = res.Split('#');
            foreach (string type_line in type_lines)
                {
                if (type_line.Length == 0)
                    continue;
                string[] ind_poles = type_line.Split(',');
                // Only records with exactly three fields are kept; their fields go into mvSelected
                // one after another.
                if (ind_poles.Length == 3)
                    {
                    for (int j = 0; j < ind_poles.Length; j++)
                        mvSelected.Add(ind_poles[j]);
                    }
                }

            // mvSelected is a flat list of triples, so each step of three reads one record.
            for (int i = 0; i < mvSelected.Count; i += 3)
                {
                string TYPE = mvSelected[i];
                string TOP_TEXT = mvSelected[i + 1];
                string BOTTOM_TEXT = mvSelected[i + 2];

                DlgRecordStart_GridButton db1 = new DlgRecordStart_GridButton();
                db1.mParent = this;


                bool bSelected = false;
                bool bCanChange = true;

                // The index passed is the position in the flat list (0, 3, 6 and so on), not the
                // tile number. It stays unique, which is all GridButtonPressed needs to tell the
                // tiles apart.
                db1.Begin(i, TYPE, TOP_TEXT, BOTTOM_TEXT, bSelected, bCanChange);
                // Same wrap as the image buttons: five per row, so the sixth tile goes to column 0
                // of row 7.
                grid.Children.Add(db1.grid, col, row);
                mvGridButton.Add(db1);

                col++;
                if (col >= 5)
                    {
                    col = 0;
                    row++;
                    }
                }

            }

        /// <summary>
        /// Builds the one-row tab strip with four columns weighted 1, 1, 1.6 and 1, so the third
        /// column gets 1.6/4.6, about 35% of the width.
        /// </summary>
        Grid GridTopTab()
            {
            Grid grid = new Grid
                {
                BackgroundColor = Color.FromRgb(230, 230, 230),

                Margin = new Thickness(0, 0),
                Padding = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            double[] colpi = { 1.0, 1.0, 1.6, 1.0 };
            int colpiLen = colpi.Length;
            for (int j = 0; j < colpiLen; j++)
                {
                grid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                    Width = new GridLength(colpi[j], GridUnitType.Star)
                    });
                }

            //---百搭颜色
            BoxView wildcard = new BoxView
                {
                Color = Color.FromRgb(180, 180, 180)
                };
            // A darker box sits behind all four tabs. The tabs' light background with small
            // margins lets it show as thin lines: below each styled tab, and around the first
            // tab's top and sides.
            grid.Children.Add(wildcard, 0, 4, 0, 1);

            //----
            Style ls = new Style(typeof(Label))
                {
                Setters = {
                        new Setter {
                        Property = Label.HeightRequestProperty,
                        Value = 100
                        },
                        new Setter {
                        Property = Label.WidthRequestProperty,
                        Value = 200
                        },
                        new Setter {
                        Property = Label.VerticalTextAlignmentProperty,
                        Value = Xamarin.Forms.TextAlignment.Center,
                        },
                        new Setter {
                        Property = Label.HorizontalTextAlignmentProperty,
                        Value = Xamarin.Forms.TextAlignment.Center,
                        },
                        new Setter {
                        Property = Label.TextColorProperty,
                        Value = Color.FromRgb(0,0,0),
                        },
                        new Setter {
                        Property = Label.BackgroundColorProperty,
                        Value = Color.FromRgb(230,230,230)
                        },
                        new Setter {
                        Property = Label.PaddingProperty,
                        Value = new Thickness(0,0,0,0),
                        },

                        new Setter {
                        Property = Label.MarginProperty,
                        Value = new Thickness(0,0,0,2),
                        },
                        new Setter {
                        Property = Label.FontSizeProperty,
                        Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                        }}
            };

            // This tab is styled inline rather than with ls, so it can use its own margin
            // (2,2,2,0).
            Label tee = new Label
                {
                Text = "发球",
                TextColor = Color.FromRgb(0, 0, 0),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof (Label)),
                Margin = new Thickness(2, 2, 2, 0),
                BackgroundColor = Color.FromRgb(230, 230, 230),
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 200,
                HeightRequest = 100
                };
            grid.Children.Add(tee, 0, 1, 0, 1);
            TapGestureRecognizer ges2 = new TapGestureRecognizer();
            ges2.Tapped += (object s, EventArgs e) =>
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {


                    }
                    );
            };


            tee.GestureRecognizers.Add(ges2);

            Label ld;
            ld = new Label { Style = ls, Text = "球道" };
            grid.Children.Add(ld, 1, 0);
            ld = new Label { Style = ls, Text = "果岭周边" };
            grid.Children.Add(ld, 2, 0);
            ld = new Label { Style = ls, Text = "果岭" };
            grid.Children.Add(ld, 3, 0);


            return grid;

            }
        /// <summary>
        /// Keeps one selection: when a tile becomes selected, every other selected tile (by index)
        /// is reset with NoSelect. A deselection leaves the rest untouched. It is called on the
        /// main thread from a tile's tap handler after that tile has flipped its own state.
        /// </summary>
        public void GridButtonPressed(int index, bool bSelected)
            {
            if (bSelected)
                {
                for (int i = 0; i < mvGridButton.Count; i++)
                    {
                    DlgRecordStart_GridButton gb = mvGridButton[i];
                    // The index check keeps the tile that was just tapped from deselecting itself.
                    if (gb.bSelected && gb.index != index)
                        gb.NoSelect();
                    }
                }
            }

        }
    /// <summary>
    /// One selectable tile with a small top line and a large bold bottom line. The caller must call
    /// Begin before Select or NoSelect, since those use the boxes and labels that Begin creates.
    /// </summary>
    public class DlgRecordStart_GridButton
        {
        public DlgRecordStart mParent;
        /// <summary>
        /// Begin replaces this grid with a new one, so the parent must read grid only after Begin.
        /// </summary>
        public Grid grid = new Grid();
        public int index;
        public bool bSelected = false;
        /// <summary>
        /// When false, an unselected tile ignores taps, while a selected one can still be
        /// deselected.
        /// </summary>
        public bool bCanSelected = true;
        /// <summary>
        /// When false, every tap is ignored, in both states.
        /// </summary>
        public bool bCanChange = true;
        public String sType;
        public string topText;
        public string bottomText;
        private BoxView boxBorder, boxBody;
        private Label lb, lb2;
        /// <summary>
        /// Stores the tile's data, then builds the grid, boxes, labels and tap handler. The colours
        /// come from the starting bSelected value.
        /// </summary>
        public void Begin(int indexIn, string sTypeIn, string topTextIn, string bottomTextIn, bool bSelectedIn = false, bool bCanChangeIn = true)
            {
            index = indexIn;
            sType = sTypeIn;
            topText = topTextIn;
            bottomText = bottomTextIn;
            bSelected = bSelectedIn;
            bCanChange = bCanChangeIn;


            // Alpha 0 makes the tile's own background transparent, so only the rounded boxes show.
            grid = new Grid
                {
                BackgroundColor = Color.FromRgba(230, 230, 230, 0),

                Margin = new Thickness(6,3),
                Padding = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,

                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            // Rows in a 1:1.5 ratio give the top text 40% of the height and the bottom text 60%.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.5, GridUnitType.Star) });

            boxBorder = new BoxView
                {
                BackgroundColor = bSelected ? Color.FromRgb(46, 153, 83) : Color.FromRgb(150, 150, 150),
                CornerRadius = 10,
                };
            grid.Children.Add(boxBorder, 0, 1, 0, 2);

            // The body box is inset by 1 over the border box, with a radius one smaller, so a
            // 1-unit grey outline shows. When selected, both boxes are green and the outline
            // disappears.
            boxBody = new BoxView
                {
                BackgroundColor = bSelected ? Color.FromRgb(46, 153, 83) : Color.FromRgb(230, 230, 230),
                CornerRadius = 9,
                Margin = new Thickness(1, 1, 1, 1),
                };
            grid.Children.Add(boxBody, 0, 1, 0, 2);

            //Text
            lb = new Label()
                {
                Text = topText,
                TextColor = bSelected ? Color.White : Color.FromRgb(150, 150, 150),
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                };
            grid.Children.Add(lb, 0, 0);



            lb2 = new Label()
                {
                Text = bottomText,
                TextColor = bSelected ? Color.White : Color.FromRgb(150, 150, 150),
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                FontSize = (Device.GetNamedSize(NamedSize.Medium, typeof(Label))) * 1.3,
                FontAttributes = Xamarin.Forms.FontAttributes.Bold,
                };

            // With an empty top text, the bottom label spans both rows so it is centred vertically
            // in the tile.
            if (topText != "")
                {
                grid.Children.Add(lb2, 0, 1);
                }
            else
                {
                grid.Children.Add(lb2, 0, 1, 0, 2);
                }


            TapGestureRecognizer ges = new TapGestureRecognizer();
            // The tap handler flips bSelected at once, then on the main thread tells the parent
            // first and recolours after.
            ges.Tapped += (object s, EventArgs e) =>
                {
                    if (!bCanChange)
                        return;
                    //---------
                    if (!bCanSelected && !bSelected)
                        return;

                    // The flip happens before the dispatch, so GridButtonPressed already sees the
                    // new state. For example, tapping an unselected tile passes true, and the
                    // parent clears any other selected tile.
                    bSelected = !bSelected;

                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            mParent.GridButtonPressed(index,bSelected);
                            //----------------------------------
                            if (bSelected)
                                {
                                    boxBorder.BackgroundColor = Color.FromRgb(46, 153, 83);//活动色
                                    boxBody.BackgroundColor = Color.FromRgb(46, 153, 83);//活动色

                                    lb.TextColor = Color.White;
                                    lb2.TextColor = Color.White;
                                }
                            else
                                {
                                    boxBorder.BackgroundColor = Color.FromRgb(150, 150, 150);
                                    boxBody.BackgroundColor = Color.FromRgb(230, 230, 230);
                                    lb.TextColor = Color.FromRgb(150, 150, 150);
                                    lb2.TextColor = Color.FromRgb(150, 150, 150);
                                }

                    }

                    );
                };
            grid.GestureRecognizers.Add(ges);
            }

        /// <summary>
        /// Sets the selected state and its colours directly, without calling the parent, so other
        /// tiles stay as they are.
        /// </summary>
        public void Select()
            {
            bSelected = true;

            boxBorder.BackgroundColor = Color.FromRgb(46, 153, 83);//活动色
            boxBody.BackgroundColor = Color.FromRgb(46, 153, 83);//活动色

            lb.TextColor = Color.White;
            lb2.TextColor = Color.White;


            }

        /// <summary>
        /// Clears the state and restores the grey colours without calling the parent.
        /// GridButtonPressed uses this, so no notifications loop back.
        /// </summary>
        public void NoSelect()
            {
            bSelected = false;

            boxBorder.BackgroundColor = Color.FromRgb(150, 150, 150);
            boxBody.BackgroundColor = Color.FromRgb(230, 230, 230);

            lb.TextColor = Color.FromRgb(150, 150, 150);
            lb2.TextColor = Color.FromRgb(150, 150, 150);

            }
        }
    }
