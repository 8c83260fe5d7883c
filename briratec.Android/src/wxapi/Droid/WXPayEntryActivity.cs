/*
 * Activity the WeChat Open SDK starts to deliver a payment result. OnCreate creates the API object
 * and passes it the launching intent, and the SDK then calls OnResp on this handler. The result
 * code is mapped to a string published on the "IWeChatPayResult" channel, a toast is shown and the
 * activity finishes. The translucent theme keeps the screen from being visible.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Openapi;
using Xamarin.Forms;

namespace wxapi.Droid
{
    /// <summary>
    /// The Android name is fixed rather than generated, and Exported lets another app start the
    /// activity.
    /// </summary>
    [Activity(Label = "WelreTix", Name = "com.jalvivio.briratec.android.user.wxapi.WXPayEntryActivity", Exported = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Theme = "@android:style/Theme.Translucent")]
    public class WXPayEntryActivity : Activity, IWXAPIEventHandler
    {
        readonly string appID = "YOUR_WECHAT_APP_ID";

        /// <summary>
        /// Static and replaced on every OnCreate.
        /// </summary>
        static IWXAPI wxApi;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            wxApi = WXAPIFactory.CreateWXAPI(this, appID, true);
            // Dispatches the intent's payload to OnReq or OnResp on this activity.
            wxApi.HandleIntent(Intent, this);
        }

        public void OnReq(BaseReq req)
        {
        }

        public void OnResp(BaseResp resp)
        {
            // Code 0 sends "0", -2 sends "-2", and -1, -3 and -4 all send "-1"; any other code
            // sends nothing, shows no toast and leaves the activity open.
            switch (resp.TheErrCode)
            {
                case 0:
                    MessagingCenter.Send<string>("0", "IWeChatPayResult");
                  
                    // The toast is posted to the main thread using the activity's BaseContext.
                    Device.BeginInvokeOnMainThread(() => { Toast.MakeText(BaseContext, "支付成功", ToastLength.Short).Show(); });
                    this.Finish();
                    break;
                case -1:
                    MessagingCenter.Send<string>("-1", "IWeChatPayResult");
                    Device.BeginInvokeOnMainThread(() => { Toast.MakeText(BaseContext, "支付失败", ToastLength.Short).Show(); });
                    this.Finish();
                    break;
                case -2:
                    MessagingCenter.Send<string>("-2", "IWeChatPayResult");
                    Device.BeginInvokeOnMainThread(() => { Toast.MakeText(BaseContext, "取消支付", ToastLength.Short).Show(); });
                    this.Finish();
                    break;
                case -3:
                    MessagingCenter.Send<string>("-1", "IWeChatPayResult");
                    Device.BeginInvokeOnMainThread(() => { Toast.MakeText(BaseContext, "支付失败", ToastLength.Short).Show(); });
                    this.Finish();
                    break;
                case -4:
                    MessagingCenter.Send<string>("-1", "IWeChatPayResult");
                    Device.BeginInvokeOnMainThread(() => { Toast.MakeText(BaseContext, "支付失败", ToastLength.Short).Show(); });
                    this.Finish();
                    break;
            }
        }
    }
}
