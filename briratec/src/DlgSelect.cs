/*
 * Shows a popup list of rows, each with name, note and level columns, and reports the tapped row
 * or a cancel through IDlgCallback. BeginShow builds the page once through Init on first use. On
 * every call it reloads the rows with SetDataToList and pushes the page on the main thread, so one
 * instance can be shown again with new data. Rows come from a flat string list read in groups of
 * three. The selection and cancel handlers clear bShowing, pop the page and call DlgSelectReturn.
 * A static lock keeps selection apart from list refills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Rg.Plugins.Popup;
namespace WelreTix
{
    public class DlgSelect : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// DlgSelectReturn gets the sItem passed at the first show. The second argument is either
        /// "name,note" of the tapped row or "" on cancel.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgSelectReturn(string sItem, string str);
        }
        /// <summary>
        /// Created in Init. While it is null, the instance has not been built yet.
        /// </summary>
        ListView m_listView;
        /// <summary>
        /// Bound as the ListView's ItemsSource, so clearing or adding items updates the visible
        /// list.
        /// </summary>
        ObservableCollection<WifiS> mItems { get; set; }//这个里面装的WifiS数组只是其中一个可用的集合，例如：这个List可以装Product也可以装User
        /// <summary>
        /// The ListView builds one of these per row. It binds three labels to the name, note and
        /// level of that row's WifiS.
        /// </summary>
        public class textViewCell : ViewCell
        {
            public textViewCell()
            {

                var style1 = new Style(typeof(Label))
                {
                    Setters = {
	    		new Setter {
	    			Property = Label.TextColorProperty,
	    			Value = Color.Black
	    		},
	    		new Setter {
	    			Property = Label.FontSizeProperty,
	    			Value = 22
	    		},
                new Setter { //设置高度
	    			Property = Label.HeightRequestProperty,
	    			Value = 60  },
                new Setter { //垂直居中
                    Property = View.VerticalOptionsProperty,
                    Value = LayoutOptions.Center
                },
	    		new Setter { //水平和垂直居中
                    Property = Label.HorizontalTextAlignmentProperty,
                    Value = Xamarin.Forms.TextAlignment.Center
                },
                new Setter {
                    Property = Label.VerticalTextAlignmentProperty,
                    Value = Xamarin.Forms.TextAlignment.Center
                },
                new Setter {
                    Property = Button.PaddingProperty,
                    Value = new Thickness(0, 0, 0, 0)
                }
	    		}
                };
                var l1 = new Label { Style = style1 };
                l1.SetBinding(Label.TextProperty, "name");
                var l2 = new Label { Style = style1 };
                l2.SetBinding(Label.TextProperty, "note");
                var l3 = new Label { Style = style1 };
                l3.SetBinding(Label.TextProperty, "level");

                // Star weights split each row 60/30/10 between name, note and level. For example,
                // if 274 units remain after margin and spacing, the columns get about 164, 82 and
                // 27.
                double[] dList = { 0.6, 0.3, 0.1 };
                var grid = new Grid { RowSpacing = 3, ColumnSpacing = 3 };
                grid.HeightRequest = 60;
                grid.Margin = new Thickness(10, 0, 10, 0);
                for (int i = 0; i < dList.Length; i++)
                {
                    grid.ColumnDefinitions.Add(
                        new ColumnDefinition
                        {
                            Width = new GridLength(dList[i], GridUnitType.Star)
                        });
                }
                // One absolute 60 unit row, matching the ListView RowHeight set in Init.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });

                grid.Children.Add(l1, 0, 0);
                grid.Children.Add(l2, 1, 0);
                grid.Children.Add(l3, 2, 0);
                var stackLayout = new StackLayout { Padding = new Thickness(0, 0) };
                stackLayout.Children.Add(grid);
                View = stackLayout;
            }
        }
        /// <summary>
        /// Row item whose property names must match the binding paths used in textViewCell.
        /// </summary>
        public class WifiS
        {
            public string name { get; set; }
            public string note { get; set; }
            public string level { get; set; }
        }
        /// <summary>
        /// Set true on each show and false when a row is picked or Cancel is pressed. It is public,
        /// so other code can read it.
        /// </summary>
        public bool bShowing = true;
        /// <summary>
        /// Static, so a single lock is shared by every DlgSelect. The selection handler and the
        /// refill in SetDataToList both take it.
        /// </summary>
        static object somePrivateStaticObject = new object();
        /// <summary>
        /// Shows the dialog with the rows in vStr. width and height matter only on the first call,
        /// because Init runs once.
        /// </summary>
        public void BeginShow(IDlgCallback callback,
            string title,
            List<string> vStr,
            string strCancel, string strOk, 
            string sItem, int width=400, int height=300)
        {
            // Init runs only on an instance's first call. The callback, title, labels, sItem and
            // size passed later are ignored, because the handlers captured the first values.
            if (m_listView == null)
            {
                Init(callback, title, vStr, strCancel, strOk, sItem, width, height);
            }
            // Rows are reloaded on every call, including the first, after Init has created mItems.
            SetDataToList(ref vStr);
            // The push is posted to the main thread, and exceptions thrown while starting it are
            // discarded.
            Device.BeginInvokeOnMainThread(() => {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                }
                catch (Exception )
                {
                }
            });
            // Set on the calling thread right away, before the queued push has run.
            bShowing = true;
        }
        void Init(IDlgCallback callback,
            string title,
            List<string> vStr,
            string strCancel, string strOk,
            string sItem, int width=400, int height=300)
        {
            // Taps outside the popup do not close it. It is dismissed by a selection or by Cancel.
            CloseWhenBackgroundIsClicked = false;
            // 样式
            var styleBtn = new Style(typeof(Button))
            {
                Setters = {
                new Setter {
                    Property = Button.BackgroundColorProperty,
                    Value = Color.FromRgb(127, 190, 242)
                },
                new Setter {
                    Property = Button.TextColorProperty,
                    Value = Color.Black
                },
                new Setter {//圆角
                    Property = Button.CornerRadiusProperty,
                    Value = 10
                },
                new Setter {//边线颜色
                    Property = Button.BorderColorProperty,
                    Value = Color.FromRgb(255,0,255)
                },
                new Setter {//边线宽度
                    Property = Button.BorderWidthProperty,
                    Value = 3
                },
                new Setter {
                    Property = Button.FontSizeProperty,
                    Value = 26
                },
                new Setter {
                    Property = View.HorizontalOptionsProperty,
                    Value = LayoutOptions.Center
                },
                new Setter {
                    Property = View.VerticalOptionsProperty,
                    Value = LayoutOptions.Center
                },
                new Setter {
                    Property = Button.WidthRequestProperty,
                    Value = 110
                },
                new Setter {
                    Property = Button.HeightRequestProperty,
                    Value = 45
                },
                new Setter {
                    Property = Button.PaddingProperty,
                    Value = 0
                }
                }
            };
            // 样式
            var styleLB = new Style(typeof(Label));
            styleLB.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = Color.Black
            });
            styleLB.Setters.Add(new Setter
            {
                Property = Label.FontSizeProperty,
                Value = 26
            });
            styleLB.Setters.Add(new Setter
            {                   //设置文本水平居中
                Property = Label.HorizontalTextAlignmentProperty,
                Value = Xamarin.Forms.TextAlignment.Center
            });
            styleLB.Setters.Add(new Setter
            {                   //设置文本垂直居中
                Property = Label.VerticalTextAlignmentProperty,
                Value = Xamarin.Forms.TextAlignment.Center
            });
            styleLB.Setters.Add(new Setter
            {
                Property = Label.PaddingProperty,
                Value = new Xamarin.Forms.Thickness(0, 0, 0, 0)
            });

            //Grid
            var mGrid1 = new Grid { RowSpacing = 0 };
            mGrid1.Margin = new Thickness(10, 0, 15, 10);
                mGrid1.WidthRequest = width;
            // The grid takes the full requested height: a 50 unit title, a 60 unit button row and
            // the list in between. For the default height of 300, the list gets 190.
            mGrid1.HeightRequest = height;
            mGrid1.BackgroundColor = Color.FromRgb(200, 200, 200);
            mGrid1.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength (0.5, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength (0.5, GridUnitType.Star) },
            };
            mGrid1.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height=new GridLength(50, GridUnitType.Absolute) },
                new RowDefinition { Height=new GridLength(1, GridUnitType.Star) },
                new RowDefinition { Height=new GridLength(60, GridUnitType.Absolute) },
            };
            {//标题label AddStyle
                var label = new Label { Style = styleLB };
                label.Text = title;
                label.BackgroundColor = Color.FromRgb(0, 120, 215);
                // The title spans both columns of row 0.
                mGrid1.Children.Add(label, 0, 2, 0, 1);
            }
            mItems = new ObservableCollection<WifiS>();//这个里面装的WifiS数组只是其中一个可用的集合，例如：这个List可以装Product也可以装User
            // The template type is instantiated for each row, so textViewCell needs its
            // parameterless constructor.
            DataTemplate template = new DataTemplate(typeof(textViewCell));
            //用TextViewCell这个模板。  TextViewCell为了演示可以接受各种类型文本内容的模板。
            m_listView = new ListView()
            {
                RowHeight = 60,
                ItemTemplate = template,
                ItemsSource = mItems,
                SeparatorVisibility = SeparatorVisibility.None,
                Margin = new Thickness(0, 0, 0, 0)
            };
            // The list spans both columns of the star row between the title and the buttons.
            mGrid1.Children.Add(m_listView, 0, 2, 1, 2);
            m_listView.ItemSelected += (object sender, SelectedItemChangedEventArgs e) =>
            {
                // ItemSelected also fires with null when a selection is cleared, and that case is
                // ignored.
                if (e.SelectedItem == null)
                {
                    return;
                }
                // Under the shared lock, the handler marks the dialog closed, starts the pop
                // without awaiting it, and reports the name and note joined by a comma, for
                // example "Home,WPA2".
                lock (somePrivateStaticObject)
                {
                    bShowing = false;
                    WifiS w = (WifiS)e.SelectedItem;
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgSelectReturn(sItem, w.name + "," + w.note);
                }
            };
            // Without a cancel label, no button is added and the bottom row stays empty.
            if (strCancel != "")
            {
                Button btCancel = new Button { Style = styleBtn };
                btCancel.Text = strCancel;
                mGrid1.Children.Add(btCancel, 0, 2, 2, 3);
                btCancel.Clicked += delegate (object sender, EventArgs args)
                {
                    // Cancel reports an empty string. A selection always contains a comma, so
                    // callers can tell the two apart.
                    bShowing = false;
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgSelectReturn(sItem, "");
                };
            }

            // The outer stack is sized to width and height and centred in the popup.
            var stackLayout = new StackLayout();
            stackLayout.WidthRequest = width;
            stackLayout.HeightRequest = height;
            stackLayout.Spacing = 0;
            stackLayout.HorizontalOptions = LayoutOptions.Center;
            stackLayout.VerticalOptions = LayoutOptions.Center;
            stackLayout.Children.Add(mGrid1);
            Content = stackLayout;
        }
        public void SetDataToList(ref List<string> vs)
        {
            // Returns at once before Init has created mItems.
            if (mItems == null)
                return;
            // Copies vs so that later changes by the caller do not reach the queued refill. The
            // ref argument is never written back.
            List<string> vsN = new List<string>();
            if (vs != null)
                vsN.AddRange(vs);
            // The refill runs on the main thread because mItems drives the bound ListView.
            Device.BeginInvokeOnMainThread(() => {
                lock (somePrivateStaticObject)
                {
                    // Old rows are removed first, so each call replaces the whole list.
                    mItems.Clear();// 清除
                    // Each row takes three consecutive strings, in the order name, note, level.
                    // For example, six strings give two rows. The count is expected to be a
                    // multiple of three, since i + 1 and i + 2 are read without a check.
                    for (int i = 0; i < vsN.Count; i += 3)
                    {
                        WifiS w = new WifiS();
                        w.name = vsN[i];
                        w.note = vsN[i + 1];
                        w.level = vsN[i + 2];
                        mItems.Add(w);
                    }
                }
            });
        }
    }
}
