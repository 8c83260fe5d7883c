/*
 * Shows a modal popup that asks the user for one line of text and reports it back through
 * IDlgCallback. The text can be masked or typed on a numeric keyboard. BeginShow builds styles, a
 * title and detail grid, one input control and a button row, stacks them, and pushes the page on
 * the main thread. The text handlers keep m_Str current. OK pops the page and passes sItem and
 * m_Str to the caller, while Cancel only pops it. sItem comes back unchanged, so one callback can
 * tell several dialogs apart.
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup;

namespace WelreTix
{
    public class DlgInput : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Implemented by the caller. DlgInputReturn receives the sItem given to BeginShow and the
        /// text held when OK was pressed.
        /// </summary>
        public interface IDlgCallback
        {
            void DlgInputReturn(string sItem, string str);
        }
        /// <summary>
        /// Builds the whole page on every call and then shows it. lenMax caps the input length in
        /// both the Editor and the password Entry. width and height size the outer stack.
        /// </summary>
        public void BeginShow(IDlgCallback callback, string title, string detail,
            string sPlaceholder, string strCancel, string strOk,
            string sItem, bool bPassword, bool bIsNum, int lenMax, int width=500, int height=500)
        {
            // Tapping outside the popup does not dismiss it, so it closes through the buttons
            // below.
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

            var styleInput = new Style(typeof(Editor))
            {
                Setters = {
                new Setter {
					Property = Editor.TextColorProperty,
					Value = Color.Black
				},
                new Setter {
					Property = Editor.FontSizeProperty,
					Value = 26
				},
                }
            };

            //Grid
            var mGrid1 = new Grid { RowSpacing = 0 };
            mGrid1.Margin = new Thickness(0, 0, 0, 0);
            mGrid1.WidthRequest = width;
            // The top grid leaves 150 units of the requested height for the input and button rows.
            // For the default height of 500 it asks for 350.
            mGrid1.HeightRequest = height-150;
            mGrid1.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
            };
            // Row 0 is a fixed 50 unit title bar, and row 1 holds the optional detail text.
            mGrid1.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height=new GridLength(50, GridUnitType.Absolute) },
                new RowDefinition { Height=new GridLength(height-150, GridUnitType.Absolute) },
            };
            {//标题label AddStyle
                var label = new Label { Style = styleLB };
                label.Text = title;
                label.BackgroundColor = Color.FromRgb(0, 120, 215);
                mGrid1.Children.Add(label, 0, 0);
            }
            {
                // detail is compared with the empty string, so an empty detail adds no label. A
                // null detail is not equal to "" and still adds one.
                if(detail != "")
                { //detail label
                    var label = new Label { Style = styleLB };
                    label.Text = detail;
                    mGrid1.Children.Add(label, 0, 1);
                }
            }
            // The Editor is always built, because the password Entry reuses its Keyboard and
            // Margin.
            Editor edtFile = new Editor
            {
                Keyboard = Keyboard.Text,
                Placeholder = sPlaceholder,//文字提示
                HeightRequest = 60,//高度要求
                Style = styleInput,
                Margin = new Thickness(20, 10, 20, 10)
            };
            // A numeric request only swaps the soft keyboard. It does not filter the characters
            // that reach m_Str.
            if (bIsNum == true)
            {
                edtFile.Keyboard = Keyboard.Numeric;
            }
            // Both events write m_Str, so OK reads the last typed text even if Completed never
            // fires.
            edtFile.TextChanged += OnEditorTextChanged;//文本变化时的事件
            edtFile.Completed += OnEditorCompleted;//输入完成后的事件
            edtFile.MaxLength = lenMax;
            // viewInput is the single control placed in the layout and focused at the end. It
            // stays the Editor unless a password is requested.
            View viewInput = edtFile;
            // An Entry is used because it offers IsPassword. It repeats the Editor's size, colour
            // and length settings so both modes look alike, and the Editor is then left off the
            // page.
            if (bPassword)
            {
                var entPwd = new Entry { IsPassword = true, Keyboard = edtFile.Keyboard, Placeholder = sPlaceholder,
                    HeightRequest = 60, TextColor = Color.Black, FontSize = 26, MaxLength = lenMax, Margin = edtFile.Margin };
                entPwd.TextChanged += OnEditorTextChanged;
                // Completed reads the Entry directly, because OnEditorCompleted casts its sender
                // to Editor.
                entPwd.Completed += (s, e) => { m_Str = entPwd.Text; };
                viewInput = entPwd;
            }
            // The button row has two equal star columns and one 50 unit row.
            var mGrid2 = new Grid { RowSpacing = 0 };
            mGrid2.Margin = new Thickness(10, 10, 10, 10);
            mGrid2.WidthRequest = width;
            mGrid2.HeightRequest = 80;
            mGrid2.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = new GridLength (0.5, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength (0.5, GridUnitType.Star) },
            };
            mGrid2.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height=new GridLength(50, GridUnitType.Absolute) },
            };

            // With both labels given, Cancel goes in the left column and OK in the right. With
            // only OK, it spans both columns. With only Cancel or neither, no button is added.
            if (strOk != "" && strCancel != "")
            {
                Button btCancel = new Button { Style = styleBtn };
                btCancel.Text = strCancel;
                mGrid2.Children.Add(btCancel, 0, 0);
                // Cancel pops the popup without calling back, so the caller gets no result for it.
                btCancel.Clicked += delegate (object sender, EventArgs args)
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                };
                Button btOK = new Button { Style = styleBtn };
                btOK.Text = strOk;
                mGrid2.Children.Add(btOK, 1, 0);
                // The pop is started and not awaited before the callback runs. m_Str is read at
                // click time, so it is "" if nothing was typed.
                btOK.Clicked += delegate (object sender, EventArgs args)
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgInputReturn(sItem, m_Str);
                };
            }
            else if(strOk != "")
            {
                Button btOK = new Button { Style = styleBtn };
                btOK.Text = strOk;
                // Columns 0 to 2 and rows 0 to 1 make the single OK button span both halves of the
                // row.
                mGrid2.Children.Add(btOK, 0, 2, 0, 1);
                btOK.Clicked += delegate (object sender, EventArgs args)
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(false);
                    callback.DlgInputReturn(sItem, m_Str);
                };
            }
            // The three parts stack top to bottom with no spacing on a grey background: title and
            // detail grid, then input control, then button row.
            var stackLayout = new StackLayout();
            stackLayout.WidthRequest = width;
            stackLayout.HeightRequest = height;
            stackLayout.Spacing = 0;
            stackLayout.HorizontalOptions = LayoutOptions.Center;
            stackLayout.VerticalOptions = LayoutOptions.Center;
            stackLayout.BackgroundColor = Color.FromRgb(200, 200, 200);
            stackLayout.Children.Add(mGrid1);
            stackLayout.Children.Add(viewInput);
            stackLayout.Children.Add(mGrid2);

            Content = stackLayout;

            // The push is posted to the main thread. Any exception thrown while starting it is
            // discarded, and the dialog is then not shown.
            Device.BeginInvokeOnMainThread(() => {
                try
                {
                    Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(this, false);
                }
                catch(Exception )
                {
                }
            });

            viewInput.Focus();
        }
        /// <summary>
        /// Last text seen from the input control. It starts empty and is not reset between
        /// BeginShow calls on the same instance.
        /// </summary>
        string m_Str = "";
        /// <summary>
        /// Runs on every edit for both Editor and Entry. For example, typing "ab" sets m_Str to "a"
        /// and then to "ab".
        /// </summary>
        void OnEditorTextChanged(object sender, TextChangedEventArgs e)
        {
            m_Str = e.NewTextValue;//当前输入的文本
        }
        /// <summary>
        /// This handler is attached only to the Editor, so the cast holds.
        /// </summary>
        void OnEditorCompleted(object sender, EventArgs e)
        {
            m_Str = ((Editor)sender).Text;//完成时输入的文本
        }
    }
}
