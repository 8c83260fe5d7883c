/*
 * Shows a full-screen popup with one tappable image over a half-transparent dark backdrop.
 * BeginShow builds the layout only on its first call, which mbInit guards, then pushes the page
 * onto the popup stack; later calls reuse the same content. Tapping the image or the backdrop
 * dismisses it.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Reflection;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

namespace WelreTix
{
	public class DlgHappyNewYear : PopupPage
	{
        bool mbInit = false;
        public void BeginShow()
        {
            if (!mbInit)
            {
				// Lets a tap outside the content dismiss the popup, in addition to the image tap
				// handled by HappyNewYear.
				CloseWhenBackgroundIsClicked = true;
				//设置背景色Rgba中a表示透明度


				Grid mGridMain = new Grid();
				{

					Assembly assembly = GetType().GetTypeInfo().Assembly;
                    ImageButton mImgBtn = new ImageButton
                    {
						BackgroundColor = Color.FromRgba(0,0,0,128),
                        Source = ImageSource.FromResource("briratec.Media.main.happynewyear.png", assembly),
                        Aspect = Aspect.Fill
                    };
					// The handler pops whatever popup is on top of the stack, which is this one
					// while it is showing.
					mImgBtn.Clicked += HappyNewYear;

                    mGridMain.Children.Add(mImgBtn, 0, 0);

                }


                var mFrameMain = new Frame()
				{
					BackgroundColor = Color.FromRgba(0,0,0,128),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                    Content = mGridMain,
                };

                base.Content = mFrameMain;

                mbInit = true;
            }

            // The push is posted to the UI thread so BeginShow can be called from any thread;
            // false skips the opening animation, and any exception is swallowed.
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    PopupNavigation.Instance.PushAsync(this, false);
                }
                catch(Exception e)
                {

                }

            });

        }
        private void HappyNewYear(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
				{
					// The false argument skips the closing animation, matching the unanimated push
					// in BeginShow.
					PopupNavigation.Instance.PopAsync(false);
                    return;

                }
                catch(Exception ex)
				{
                  

                }

            });
        }
        public DlgHappyNewYear()
		{
		}
	}
}
