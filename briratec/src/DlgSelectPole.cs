/*
 * Shows a popup where the user picks up to 14 clubs from a list grouped by type, and saves the
 * picks to local files. BeginShow builds the page once, pushes it and draws the list cached in
 * PoleButton.b. It then starts a thread that compares the server's version string with
 * PoleButtonVer.b; when a new list arrives, the thread saves it and redraws through
 * ShowPoleButton_Local. Each drawn club is a GridButton kept in mvGridButton, and its taps call
 * GridButtonPressed, which recounts selections and sets every button's bCanSelected. Ok, reached
 * from both the back button and the ok button, writes the picks to SelectPoles.b and closes the
 * popup, and the next draw reads that file to restore them.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

//球杆界面

namespace WelreTix
{
    public class DlgSelectPole : PopupPage
    {
        /// <summary>
        /// Must be set before BeginShow, because the background fetch reads its two URLs.
        /// </summary>
        public PageCanvas mPageCanvas;
        /// <summary>
        /// Club buttons currently drawn, in drawing order. GridButtonPressed scans this list to
        /// count, and Ok writes picks in this order.
        /// </summary>
        List<GridButton> mvGridButton = new List<GridButton>();
        Label mLabelNum;
        /// <summary>
        /// Number of selected buttons. The starting 1 matches the label text and is replaced at the
        /// first recount.
        /// </summary>
        int mN = 1;
        /// <summary>
        /// Set after the first build so later BeginShow calls reuse the same grid and buttons.
        /// </summary>
        bool mbInit = false;
        string mLocalAppDataPath;
        /// <summary>
        /// Cached text of PoleButtonVer.b and PoleButton.b, which the background fetch compares
        /// against before writing.
        /// </summary>
        string msPoleButtonVer = "";
        string msPoleButton = "";
        Style mStyle1;
        /// <summary>
        /// Kept so the club rows can be cleared and redrawn after a newer list arrives.
        /// </summary>
        Grid mGrid;

        /// <summary>
        /// Each call pushes the popup and draws from the local file first, so cached clubs show at
        /// once, and then checks the server on a new thread.
        /// </summary>
        public void BeginShow()
        {
           
            if (mbInit == false)
            {
                CloseWhenBackgroundIsClicked = true;
                mGrid = GridMain();

                Frame fr = new Frame();
                fr.Margin = new Thickness(0, 0, 0, 0);
                fr.HorizontalOptions = LayoutOptions.FillAndExpand;
                fr.VerticalOptions = LayoutOptions.FillAndExpand;
                fr.Padding = 0;
                fr.Content = mGrid;
                Content = fr;
                mbInit = true;
            }
            // The push is posted to the main thread, and any exception from it is swallowed.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception)
                {
                }
            });

            ShowPoleButton_Local();

            // The web check blocks on HTTP, so it runs off the UI thread, and any redraw it
            // triggers is posted back through ShowPoleButton_Local.
            Thread th = new Thread(ShowPoleButton_FromWeb);
            th.Start();
        }

        /// <summary>
        /// Also sets mLocalAppDataPath, which every file read and write in this class depends on,
        /// so it has to run before ShowPoleButton_Local; BeginShow keeps that order.
        /// </summary>
        public Grid GridMain()
        {
            mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var assembly = GetType().GetTypeInfo().Assembly;
            Grid grid = new Grid
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(0, 0),
                Padding = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            // Five equal columns and fourteen star rows: row 0 is the title, rows 1 to 11 hold
            // club headings and buttons, and row 12 holds the count and ok button. The rows total
            // 22.2 stars, so a 2-star row gets about 9% of the height.
            double[] ColumnList = { 1, 1, 1, 1, 1 };
            double[] RowList = { 1.2, 1, 2, 2, 1, 2, 1, 2, 2,1, 2, 2, 2, 1 };
            int n;
            for (n = 0; n < ColumnList.Length; n++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(ColumnList[n], GridUnitType.Star)
                });
            }
            for (n = 0; n < RowList.Length; n++)
            {
                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(RowList[n], GridUnitType.Star)
                });
            }
            #region 标题
            Label label123 = new Label
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = "选择球杆",
                TextColor = Color.White,
                BackgroundColor = Color.FromRgb(46, 153, 83),
                FontSize = 1.2 * Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            // Spans all five columns of row 0, and the back button added next sits over its first
            // column.
            grid.Children.Add(label123, 0, ColumnList.Length, 0, 1);//5
            #region 返回键
            ImageButton imagebutton = new ImageButton()
            {
                Source = ImageSource.FromResource("briratec.U_images.icon.goback.png", assembly),
                HeightRequest = 40,
                WidthRequest = 40,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromRgb(46, 153, 83)
            };
            // Back also goes through Ok, so leaving the page saves the current selection just as
            // the ok button does.
            imagebutton.Clicked += (sender, args) =>
            {
                Ok();
            };
            grid.Children.Add(imagebutton, 0, 0);//5
            #endregion
            mStyle1 = new Style(typeof(Label))
            {
                Setters = {
                    new Setter {
                        Property = Label.FontSizeProperty,
                        Value = Device.GetNamedSize (NamedSize.Large, typeof(Label)) },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15,0)},
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
            }
            };
            #endregion
            // Spans columns 0 to 2 of row 12, with the count in column 3 and ok in column 4.
            grid.Children.Add(new Label()
            {
                Style = mStyle1,
                Text = "已选杆数(最多14)：",
            }, 0, 3, 12, 13);

            mLabelNum = new Label
            {
                Style = mStyle1,
                Text = "1",
                TextColor = Color.Red,
                FontSize = 1.2 * Device.GetNamedSize(NamedSize.Large, typeof(Label))
            };
            grid.Children.Add(mLabelNum, 3, 12);
            var btn2 = new Button()
            {
                Text = "ok",
                BackgroundColor = Color.FromRgb(246, 135, 54),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                TextColor = Color.White,
                Margin = new Thickness(5, 3),
                CornerRadius = 10,
            };
            btn2.Clicked += (sender, args) =>
            {
                Ok();
            };
            grid.Children.Add(btn2, 4, 12);

            return grid;
        }

        /// <summary>
        /// A GridButton calls this after flipping its own state and passes the new state as
        /// bSelected. The count is rebuilt from every button rather than adjusted by one. With 13
        /// selected, selecting one more gives mN 14 and locks all buttons, and clearing one then
        /// gives 13 and unlocks all. Selecting while under 14, or clearing while still at 14 or
        /// more, leaves bCanSelected as it was.
        /// </summary>
        public void GridButtonPressed(bool bSelected)
        {
            mN = 0;
            for (int k = 0; k < mvGridButton.Count; k++)
            {
                if (mvGridButton[k].bSelected)
                {
                    mN++;
                }
            }

            // Reaching 14 locks every button; the lock only blocks new selections, so selected
            // buttons can still be turned off.
            if (bSelected && mN >= 14)
            {
                for (int k = 0; k < mvGridButton.Count; k++)
                {
                    mvGridButton[k].bCanSelected = false;
                }
            }
            else if (bSelected == false && mN < 14)
            {
                for (int k = 0; k < mvGridButton.Count; k++)
                {
                    mvGridButton[k].bCanSelected = true;
                }
            }
            mLabelNum.Text = mN.ToString();
        }

        /// <summary>
        /// Reads both cache files on the calling thread, which may be the fetch thread, and posts
        /// the drawing to the main thread. A list of four or fewer characters counts as absent and
        /// leaves the grid as it is.
        /// </summary>
        void ShowPoleButton_Local()
        {
            string sPath = Path.Combine(mLocalAppDataPath, "PoleButton.b");
            msPoleButton = MyTool.LocalReadData(sPath).Trim();

            sPath = Path.Combine(mLocalAppDataPath, "PoleButtonVer.b");
            msPoleButtonVer = MyTool.LocalReadData(sPath).Trim();


            if (msPoleButton.Length <= 4)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                ShowPoleButton_Local_sub();
            });
        }

        /// <summary>
        /// Must run on the main thread because it replaces grid children. Saved picks come from
        /// SelectPoles.b as '#'-separated triples, and vSelectStr flattens them so each match step
        /// moves by three.
        /// </summary>
        void ShowPoleButton_Local_sub()
        {
            int i;
            List<string> vSelectStr = new List<string>();
            string sPath = Path.Combine(mLocalAppDataPath, "SelectPoles.b");
            String sData = MyTool.LocalReadData(sPath);
            String[] sInfo2 = sData.Split('#');
            foreach (string sElement in sInfo2)
            {
                string[] sInfo3 = sElement.Split(',');
                // Segments that do not split into exactly three fields are dropped, so an empty
                // file restores no picks.
                if (sInfo3.Length == 3)
                {
                    for (i = 0; i < sInfo3.Length; i++)
                    {
                        vSelectStr.Add(sInfo3[i]);
                    }
                }
            }

            // sTypeOld and v collect consecutive entries of the same type, and y is the next free
            // grid row, advanced by each group.
            string sTypeOld = "";
            List<string> v = null;
            int y = 1;
            // A redraw replaces the headings and club buttons of rows 1 to 11 drawn before.
            foreach (View old in mGrid.Children.Where(c => Grid.GetRow(c) > 0 && Grid.GetRow(c) < 12).ToList())
            {
                mGrid.Children.Remove(old);
            }
            mvGridButton.Clear();

            String[] sInfo = msPoleButton.Split('#');
            // Starts at 1, so the first '#'-separated segment is never drawn. Only adjacent
            // entries with the same type form one group. After the first segment,
            // 'A,1,x#A,2,y#B,3,z' gives group A with v = [1,x,2,y] and group B with [3,z]; a type
            // that comes back later gets a second heading.
            for (i = 1; i < sInfo.Length; i++)
            {
                String sElement = sInfo[i];

                string[] s = sElement.Split(',');
                if (s.Length != 3)
                {
                    continue;
                }
                if (s[0] != sTypeOld)
                {
                    if (v != null && v.Count > 0)
                    {
                        ShowPoleButton_Local_sub_a(vSelectStr, sTypeOld, v, ref y);
                    }
                    sTypeOld = s[0];
                    v = new List<string>();
                }
                v.Add(s[1]);
                v.Add(s[2]);
            }
            // Flushes the last group, which the loop never meets a type change for.
            if (v != null && v.Count > 0)
            {
                ShowPoleButton_Local_sub_a(vSelectStr, sTypeOld, v, ref y);
            }

            // Recounts the restored selections and applies the 14-club lock.
            GridButtonPressed(true);

        }

        /// <summary>
        /// Draws one type heading across all columns of row y, then the group's buttons five per
        /// row, and leaves y on the first row after the group. With y = 1, a group of seven buttons
        /// puts the heading in row 1, five buttons in row 2 and two in row 3, and ends with y = 4.
        /// A group of one button shares the heading row at column 1 and ends with y = 2.
        /// </summary>
        void ShowPoleButton_Local_sub_a(List<string> vSelectStr, string sType, List<string> vB, ref int y)
        {
            int x = 0;
            mGrid.Children.Add(new Label()
            {
                Style = mStyle1,
                Text = sType,
            }, 0, 5, y, y + 1);
            if (vB.Count == 2)
            {
                x++;
            }
            else
            {
                y++;
            }
            // vB holds top and bottom texts in pairs, so i steps by two.
            for (int i = 0; i < vB.Count; i += 2)
            {
                string sTopText = vB[i];
                string sBottomText = vB[i + 1];
                GridButton a = new GridButton();
                a.mParent = this;
                bool bSelected = false;
                bool bChangeSelected = true;
                // A button whose bottom text is "推杆" is drawn selected and fixed, whatever the
                // saved picks say, and it still counts toward the 14.
                if (sBottomText != "推杆")
                {
                    for (int k = 0; k < vSelectStr.Count; k += 3)
                    {
                        // A saved pick matches only when type, top text and bottom text are all
                        // equal.
                        if (vSelectStr[k] == sType && vSelectStr[k + 1] == sTopText && vSelectStr[k + 2] == sBottomText)
                        {
                            bSelected = true;
                            break;
                        }
                    }
                }
                else
                {
                    bSelected = true;
                    bChangeSelected = false;
                }
                a.Begin(sType, sTopText, sBottomText, bSelected, bChangeSelected);

                // a.grid is read after Begin, which replaces the grid the button started with.
                mGrid.Children.Add(a.grid, x, y);
                mvGridButton.Add(a);

                x++;
                if (x >= 5)
                {
                    x = 0;
                    y++;
                }
            }
            if (x != 0)
            {
                y++;
            }
        }

        /// <summary>
        /// Runs on its own thread. A reply of five or fewer characters, or one equal to the cached
        /// version, ends the check without fetching the list.
        /// </summary>
        void ShowPoleButton_FromWeb()
        {
            string s = HttpWeb.HttpGet(mPageCanvas.mUrlPoleButtonVer).Trim();
            if (msPoleButtonVer != s && s.Length > 5)
            {
                string sVer = s;
                string sPath = Path.Combine(mLocalAppDataPath, "PoleButtonVer.b");
                s = HttpWeb.HttpGet(mPageCanvas.mUrlPoleButton).Trim();
                // The new version is saved only once its list came back, so an empty reply is
                // fetched again next time.
                if (s != "")
                {
                    msPoleButtonVer = sVer;
                    MyTool.LocalWriteData(sVer, sPath);
                }
                // Writes and redraws only when the list text changed. ShowPoleButton_Local then
                // reads the file just written and posts the redraw to the main thread.
                if (s != "" && msPoleButton != s)
                {
                    msPoleButton = s;
                    sPath = Path.Combine(mLocalAppDataPath, "PoleButton.b");
                    MyTool.LocalWriteData(s, sPath);

                    ShowPoleButton_Local();
                }
            }
        }

        public DlgSelectPole()
        {
        }

        /// <summary>
        /// Writes each selected button as type,top,bottom joined by '#', the same form
        /// ShowPoleButton_Local_sub reads back, and then closes the popup.
        /// </summary>
        void Ok()
        {
            int i;
            string sData = "";
            for (i = 0; i < mvGridButton.Count; i++)
            {
                GridButton a = mvGridButton[i];
                if (a.bSelected)
                {
                    string ss = a.sType + "," + a.topText + "," + a.bottomText + "#";
                    sData = sData + ss;
                }
            }
            // The trailing '#' is cut off. With nothing selected the file is not written, so the
            // previous picks stay on disk.
            if (sData != "")
            {
                sData = sData.Substring(0, sData.Length - 1);
                String sPath = Path.Combine(mLocalAppDataPath, "SelectPoles.b");
                MyTool.LocalWriteData(sData, sPath);
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
