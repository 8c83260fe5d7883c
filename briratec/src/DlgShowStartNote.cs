/*
 * Builds and shows two variants of a modal consent popup on Rg.Plugins.Popup, both laid out as a
 * star-sized Grid inside a rounded Frame. A caller assigns mPageCover and then calls BeginShow.
 * BeginShow builds the whole view tree, sets it as Content and queues PushAsync on the UI thread.
 * Tapping either button queues PopAsync(false) and reports the choice to mPageCover: SelectAgree
 * from both variants, and SelectDisagree or SelectDisagree_B depending on the variant. The blue
 * label in each variant opens a separate DlgUserAgreement popup on top.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelreTix
{
    public class DlgShowStartNote : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Receives the user's choice. It is dereferenced with no null check in every button
        /// handler, so it must be assigned before the user can tap a button.
        /// </summary>
        public PageCover mPageCover;

        /// <summary>
        /// Builds the view tree from scratch on each call and only then pushes the page, so Content
        /// is in place before the popup appears.
        /// </summary>
        public void BeginShow()
        {
            // Tapping outside the frame does not dismiss the popup, so the popup can only be left
            // through the two buttons here.
            CloseWhenBackgroundIsClicked = false;
            // A shared explicit style for the header and caption labels. Labels that also set
            // FontSize or TextColor locally override the style's setter, because a local value
            // takes precedence over a style.
            var labelOptionsStyle = new Style(typeof(Label))
            { // Xamarin.Forms.Label---标签控件; 
                Setters = {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty,   Value = LayoutOptions.Center },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(0xFF, 0xFF, 0xFF ) },
                    new Setter { Property = Label.TextColorProperty,        Value = Color.Black },
                    new Setter { Property = Label.FontSizeProperty,         Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) }
                }
            };

            //===============================================

            var panel = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 1.0,
                ColumnSpacing = 1.0
            };
            // Star heights in rows: title, welcome line, scrolling text, link row and buttons.
            // They sum to 9.6, so the text row gets 5/9.6, about 52% of the grid height after the
            // 1.0 spacing is taken out. The link row gets about 12.5% and the button row about
            // 14.6%.
            var rows = new double[] { 1, 1, 5, 1.2, 1.4 };
            // Two equal star columns, so each cell in a split row gets half the width.
            var cols = new int[] { 1, 1 };

            // Adds one RowDefinition per entry, in order. Index ii is the row number used by the
            // Children.Add calls below.
            for (int ii = 0; ii < rows.Length; ii++)
                panel.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(rows[ii], GridUnitType.Star)
                });
            // Adds one ColumnDefinition per entry; columns 0 and 1 are the only ones that exist.
            for (int jj = 0; jj < cols.Length; jj++)
                panel.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(cols[jj], GridUnitType.Star)
                });

            // Children.Add(view, left, right, top, bottom) uses exclusive right and bottom bounds,
            // so 0, 2, 0, 1 spans both columns of row 0.
            panel.Children.Add(new Label
            {
                Style = labelOptionsStyle,
                FontAttributes = FontAttributes.Bold, // Bold, Italic;
                Text = "温馨提示"

            }, 0, 2, 0, 1);

            // Spans both columns of row 1.
            panel.Children.Add(new Label
            {
                Style = labelOptionsStyle,
                Text = "欢迎来到 GCYS智能球僮 ！",

            }, 0, 2, 1, 2);

            // 2) 背景色块 Color.FromRgb(88, 128, 102)
            panel.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(88, 128, 102), }, 0, 2, 3, 5);
            // Added after the green box, so it is drawn above it and whitens row 3. The green
            // stays visible only in row 4, including the 1.0 gaps around the buttons.
            panel.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(255, 255, 255), }, 0, 2, 3, 4);
            // 5) 隐私窗口;
            var label = new Label
            {
                TextColor = Color.Black,
                Text = "1 ．为给您提供发布服务，我们可能会申请手机存储权限、摄像头权限、麦克风权限； \n2 ．为了基于您所在的位置向您推荐内容，我们可能会申请您的位置权限；  \n3 ．为了信息推送和账号安全，我们会申请系统设备权限收集设备信息、日志信息；  \n4 ．为了帮助您发现更多好友，我们可能会申请通讯录权限；  \n5 ．我们会努力采取各种安全技术保护您的个人信息，未经您同意，我们不会从第三方获取、共享或对外提供您的信息；  \n6 ．您还可以访问、更正、删除您的个人信息，我们也将提供投诉方式。",
                FontFamily = "Normal",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };

            // Wrapping the long label in a StackLayout inside a ScrollView lets text taller than
            // row 2 scroll instead of being cut off by the fixed star height.
            var scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,

                Margin = new Thickness(6, 6),
                Padding = new Thickness(6, 0, 6, 0),  // 左 上 右 下;

                Content = new StackLayout { Children = { label } }
            };
            // The scroll area covers both columns of row 2, the 5-star row.
            panel.Children.Add(scrollView, 0, 2, 2, 3);
            // Left half of row 3. The smaller local font size overrides the style's Medium size.
            panel.Children.Add(new Label
            {
                Style = labelOptionsStyle,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), // 小字;
                Text = "您可以阅读完整版",
            }, 0, 1, 3, 4);
            // Shares the style's centring and white background; the local blue TextColor overrides
            // the style's black.
            var hyperlinkLabel = new Label
            { Style = labelOptionsStyle,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), // 小字;
                Text = "用户协议及隐私条款",
                TextColor = Color.FromRgb(0x00, 0x00, 0xFF) // 蓝色;
            };
            // Label has no click event of its own, so a tap gesture gives it link-like behaviour.
            var hyperlinkTapGestureRecognizer = new TapGestureRecognizer();
            // Each tap creates a fresh DlgUserAgreement and calls its BeginShow. This popup is not
            // popped here, so it remains underneath.
            hyperlinkTapGestureRecognizer.Tapped += (s, e) =>
            {
                DlgUserAgreement wTemp = new DlgUserAgreement();
                wTemp.BeginShow();
            };
            // The recognizer must be attached to the label's GestureRecognizers before taps reach
            // the handler.
            hyperlinkLabel.GestureRecognizers.Add(hyperlinkTapGestureRecognizer);
            // Right half of row 3, next to the caption.
            panel.Children.Add(hyperlinkLabel, 1, 2, 3, 4);
            // Width and height requests of 1000 are far larger than any cell, so the grid cell,
            // not the request, limits the button's size.
            var cancelBtn = new Button
            {
                Text = "不同意",
                TextColor = Color.Black,
                HeightRequest = 1000, // 固定宽高;
                WidthRequest = 1000,
                BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
                CornerRadius = 0,
                Margin = new Thickness(0, 0),
                Padding = new Thickness(0)
            }; // 按键;
            // Disagree path. PopAsync is queued on the UI thread, but SelectDisagree sits outside
            // the queued action, so it runs without waiting for the pop.
            cancelBtn.Clicked += (sender, args) =>
            { // 协议同意窗口按键;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Pops the top popup with no animation. The catch only covers exceptions
                        // thrown synchronously by this call, because the returned task is not
                        // awaited.
                        PopupNavigation.Instance.PopAsync(false);
                    }
                    catch
                    {
                        // Not pushed yet.
                    }
                });

                // Reports disagreement to the owner. This needs mPageCover to be set.
                mPageCover.SelectDisagree();
            };
            // Left cell of the last row.
            panel.Children.Add(cancelBtn, 0, 1, 4, 5);
            // Same sizing as the disagree button, but the font is 18 instead of 20 and the options
            // are the Expand variants.
            var okBtn = new Button
            {
                Text = "同意",
                TextColor = Color.Black,
                HeightRequest = 1000, // 固定宽高;
                WidthRequest = 1000,
                BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 18,
                CornerRadius = 0,
                Margin = new Thickness(0, 0),
                Padding = new Thickness(0)
            };
            // Agree path, with the same queue-then-report order as the disagree handler.
            okBtn.Clicked += (sender, args) =>
            { // 显示提示内容点击事件;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        PopupNavigation.Instance.PopAsync(false);
                    }
                    catch
                    {
                        // Not pushed yet.
                    }
                });

                // Reports agreement to the owner.
                mPageCover.SelectAgree();
            };
            // Right cell of the last row, beside the disagree button.
            panel.Children.Add(okBtn, 1, 2, 4, 5);

            // The 1000 requests, like the buttons', are bounded by the space the popup page offers
            // after margins.
            var frame = new Frame
            {

                // 1) 主体框尺寸
                WidthRequest = 1000,
                HeightRequest = 1000,

                //2) 子体框内容位置
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,

            };

            // 3) 主体背景参数
            frame.BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF);

            // The radius of 10 rounds the white card's corners; with zero padding the grid runs to
            // the frame edge.
            frame.CornerRadius = 10;
            frame.Padding = 0;
            // Thickness order is left, top, right, bottom. This reserves 20 units at each side and
            // 180 above and below, which sets the card's size on screen.
            frame.Margin = new Thickness(20, 180, 20, 180);

            // The grid becomes the frame's only child, and the frame becomes the page Content
            // before the push below.
            frame.Content = panel;
            Content = frame;

            // The push is queued on the UI thread, so BeginShow returns before the popup is
            // displayed, with its animation turned on.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // The catch covers only synchronous exceptions from PushAsync; the returned
                    // task is not awaited.
                    PopupNavigation.Instance.PushAsync(this, true);
                }
                catch
                {
                    // Not pushed yet.
                }
            });
        }
        /// <summary>
        /// Same close-then-report sequence as the disagree button's lambda, in the shape of an
        /// EventHandler.
        /// </summary>
        private void CancelBtn_Clicked(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch
                {
                    // Not pushed yet.
                }
            });

            // Reports disagreement; needs mPageCover to be set.
            mPageCover.SelectDisagree();
        }

        /// <summary>
        /// Same close-then-report sequence as the agree button's lambda.
        /// </summary>
        private void OkBtn_Clicked(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch
                {
                    // Not pushed yet.
                }
            });

            // Reports agreement; needs mPageCover to be set.
            mPageCover.SelectAgree();
        }
        /// <summary>
        /// Pushes this page directly, without going through the UI-thread queue used by BeginShow.
        /// </summary>
        private void ShowDlg()
        {
            try
            {
                // Animated push; the catch covers only synchronous exceptions.
                PopupNavigation.Instance.PushAsync(this, true);
            }
            catch
            {
                // Not pushed yet.
            }
        }
    }


    /// <summary>
    /// A shorter variant with the same layout scheme: a title, a short notice, a link row and two
    /// buttons. Its disagree path calls SelectDisagree_B.
    /// </summary>
    public class DlgShowStartNoteB : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Must be assigned before a button can be tapped, as in the first variant.
        /// </summary>
        public PageCover mPageCover;

        /// <summary>
        /// Builds the view and queues the push in the same order as the first variant.
        /// </summary>
        public void BeginShow()
        {
            // Outside taps do not close the popup, so only the buttons leave it.
            CloseWhenBackgroundIsClicked = false;
            // The same style as the first variant, rebuilt here for this page.
            var labelOptionsStyle = new Style(typeof(Label))
            { // Xamarin.Forms.Label---标签控件; 
                Setters = {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty,   Value = LayoutOptions.Center },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromRgb(0xFF, 0xFF, 0xFF ) },
                    new Setter { Property = Label.TextColorProperty,        Value = Color.Black },
                    new Setter { Property = Label.FontSizeProperty,         Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) }
                }
            };

            //===============================================

            var panel = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 1.0,
                ColumnSpacing = 1.0
            };
            // Four star rows: title, text, link row and buttons. They sum to 6.3, so the text row
            // gets 3/6.3, about 48% of the height, and the button row about 21%.
            var rows = new double[] { 1, 3, 1, 1.3 };
            // Two equal columns, as in the first variant.
            var cols = new int[] { 1, 1 };

            // Row indices 0 to 3 used by the Children.Add calls below.
            for (int ii = 0; ii < rows.Length; ii++)
                panel.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(rows[ii], GridUnitType.Star)
                });
            // Columns 0 and 1.
            for (int jj = 0; jj < cols.Length; jj++)
                panel.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(cols[jj], GridUnitType.Star)
                });

            // Spans both columns of row 0. There is no separate welcome row in this variant.
            panel.Children.Add(new Label
            {
                Style = labelOptionsStyle,
                FontAttributes = FontAttributes.Bold, // Bold, Italic;
                Text = "隐私协议提示"

            }, 0, 2, 0, 1);

            // 2) 背景色块 Color.FromRgb(88, 128, 102);
            panel.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(88, 128, 102), }, 0, 2, 2, 4);
            // Drawn over the green box in row 2 only, so the green shows in row 3 behind and
            // between the buttons.
            panel.Children.Add(new BoxView { BackgroundColor = Color.FromRgb(255, 255, 255), }, 0, 2, 2, 3);
            // 5) 隐私窗口;
            var label = new Label
            {
                Text = "您的信息仅用于为您提供服务, 我们会坚决保障您的隐私信息安全。 \n如果您仍不同意本隐私协议，很遗憾我们将无法继续为您提供服务。 \n",

                FontFamily = "Normal",
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
            };
            // Larger margin and padding than the first variant. The notice is short, but it can
            // still scroll if the row is too small.
            var scrollView = new ScrollView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,

                Margin = new Thickness(10, 10),
                Padding = new Thickness(10, 3, 10, 3),  // 左 上 右 下;

                Content = new StackLayout { Children = { label } }
            };
            // Both columns of row 1, the 3-star row.
            panel.Children.Add(scrollView, 0, 2, 1, 2);
            // Left half of row 2, in the small font.
            panel.Children.Add(new Label
            {
                Style = labelOptionsStyle,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), // 小字;
                Text = "您可以阅读完整版",

            }, 0, 1, 2, 3);
            // Blue text over the style's black, matching the first variant's link.
            var hyperlinkLabel = new Label
            { Style = labelOptionsStyle,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), // 小字;
                Text = "用户协议及隐私条款",
                TextColor = Color.FromRgb(0x00, 0x00, 0xFF) // 蓝色;
            };
            // The tap gesture makes the label act as a link.
            var hyperlinkTapGestureRecognizer = new TapGestureRecognizer();
            // Opens a new DlgUserAgreement on each tap and leaves this popup open.
            hyperlinkTapGestureRecognizer.Tapped += (s, e) =>
            {
                DlgUserAgreement wTemp = new DlgUserAgreement();
                wTemp.BeginShow();
            };
            // Attaches the recognizer so taps reach the handler.
            hyperlinkLabel.GestureRecognizers.Add(hyperlinkTapGestureRecognizer);
            // Right half of row 2.
            panel.Children.Add(hyperlinkLabel, 1, 2, 2, 3);
            // The cell bounds the oversized request, as in the first variant. No margin or padding
            // is set here, so the defaults apply.
            var cancelBtn = new Button
            {
                Text = "不同意并退出",
                TextColor = Color.Black,
                HeightRequest = 1000, // 固定宽高;
                WidthRequest = 1000,
                BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 18,
                CornerRadius = 0,
            }; // 按键;
            // Disagree path for this variant. It reports through SelectDisagree_B, not
            // SelectDisagree.
            cancelBtn.Clicked += (sender, args) =>
            { // 协议同意窗口按键;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Queued, unanimated pop; the catch covers only synchronous exceptions.
                        PopupNavigation.Instance.PopAsync(false);
                    }
                    catch
                    {
                        // Not pushed yet.
                    }
                });

                // Reports this variant's disagreement; needs mPageCover.
                mPageCover.SelectDisagree_B();
            };
            // Left cell of row 3, the last row.
            panel.Children.Add(cancelBtn, 0, 1, 3, 4);
            // Agree button, with a font of 20 against the disagree button's 18.
            var okBtn = new Button
            {
                Text = "同意并继续",
                TextColor = Color.Black,
                HeightRequest = 1000, // 固定宽高;
                WidthRequest = 1000,

                BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 20,
                CornerRadius = 0,
            };
            // Agree path. It reports through the same SelectAgree as the first variant.
            okBtn.Clicked += (sender, args) => // 协议同意窗口按键;
            { // 显示提示内容点击事件;
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Queued, unanimated pop.
                        PopupNavigation.Instance.PopAsync(false);
                    }
                    catch
                    {
                        // Not pushed yet.
                    }
                });

                // Reports agreement; needs mPageCover.
                mPageCover.SelectAgree();
            };
            // Right cell of row 3.
            panel.Children.Add(okBtn, 1, 2, 3, 4);

            // Same card setup as the first variant, with the background set in the initializer.
            var frame = new Frame
            {
                // 1) 主体框尺寸
                WidthRequest = 1000,
                HeightRequest = 1000,
                //2) 子体框内容位置
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                // 3) 主体背景参数
                BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF),
            };
            // Rounded corners and zero padding, as in the first variant.
            frame.CornerRadius = 10;
            frame.Padding = 0;
            // Left, top, right, bottom. The 200 top and bottom margins make this card shorter than
            // the first variant's, which uses 180.
            frame.Margin = new Thickness(20, 200, 20, 200);
            // The grid becomes the frame's content, and the frame becomes the page content before
            // the push.
            frame.Content = panel;
            Content = frame;

            // Queues an animated push on the UI thread after the content is set.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    // The catch covers only synchronous exceptions from PushAsync.
                    PopupNavigation.Instance.PushAsync(this, true);
                }
                catch
                {
                    // Not pushed yet.
                }
            });
        }

        /// <summary>
        /// The EventHandler form of the disagree sequence. It reports through SelectDisagree_B.
        /// </summary>
        private void selectDisagree(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch
                {
                    // Not pushed yet.
                }
            });


            // Needs mPageCover to be set.
            mPageCover.SelectDisagree_B();

        }

        /// <summary>
        /// The EventHandler form of the agree sequence.
        /// </summary>
        private void selectAgree(object sender, EventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                catch
                {
                    // Not pushed yet.
                }
            });

            // Reports agreement; needs mPageCover.
            mPageCover.SelectAgree();

        }
        /// <summary>
        /// Direct animated push, without the UI-thread queue.
        /// </summary>
        private void ShowDlg()
        {
            try
            {
                // The catch covers only synchronous exceptions.
                PopupNavigation.Instance.PushAsync(this, true);
            }
            catch
            {
                // Not pushed yet.
            }
        }
    }

}
