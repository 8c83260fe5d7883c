using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing;
using ZXing.Net.Mobile.Forms;

namespace WelreTix
{
	/// <summary>
	/// Root application; builds one PageCanvas and wraps it in a NavigationPage, so every pushed
	/// page shares that canvas's navigation stack.
	/// </summary>
	public class App : Application
	{
		public PageCanvas mPageCanvas;

		public App()
		{

			mPageCanvas = new PageCanvas();

			MainPage = new NavigationPage(this.mPageCanvas);

		}

		protected override void OnStart()
		{

		}

		protected override void OnSleep()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
		}

		//获取微信用户信息
		public void GetWechatUseraccess_token (string appID, string appSecret, string code)
		{
			// The exchange blocks on HTTP, so it leaves the caller's thread; its result reaches
			// PageLogin as "LoginSuccess".
			System.Threading.Tasks.Task.Run(() => PageUserBase.GetWechatUseraccess_token(appID, appSecret, code));
		}

		/// <summary>
		/// Hands the position straight to the canvas; no check or conversion happens here.
		/// </summary>
		public void AddGps (double j, double w, double accuracy)
		{
			mPageCanvas.AddGps(j, w, accuracy);
		}




	}
}
