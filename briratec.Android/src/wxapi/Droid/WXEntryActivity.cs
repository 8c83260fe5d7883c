using Android.App;
using Android.OS;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Com.Tencent.MM.Opensdk.Openapi;
using WelreTix;

namespace wxapi.Droid
{
    [Activity(Label = "WelreTix", Name = "com.jalvivio.briratec.android.user.wxapi.WXEntryActivity", Exported = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, Theme = "@android:style/Theme.Translucent")]
    public class WXEntryActivity : Activity, IWXAPIEventHandler
    {
        readonly string appID = "YOUR_WECHAT_APP_ID";
        readonly string appSecret = "YOUR_WECHAT_APP_SECRET";

        static IWXAPI wxApi;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            wxApi = WXAPIFactory.CreateWXAPI(this, appID, true);
            wxApi.HandleIntent(Intent, this);
        }

        public void OnReq(BaseReq req)
        {
        }

        /// <summary>
        /// A granted login hands its auth code to the shared app, which trades it for the user's
        /// token and sends "LoginSuccess"; a refused or cancelled login just closes.
        /// </summary>
        public void OnResp(BaseResp resp)
        {
            if (resp.TheErrCode == 0 && resp is SendAuth.Resp auth)
            {
                ((App)Xamarin.Forms.Application.Current).GetWechatUseraccess_token(appID, appSecret, auth.Code);
            }
            this.Finish();
        }
    }
}
