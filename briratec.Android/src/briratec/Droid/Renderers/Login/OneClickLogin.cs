/*
 * Implements IOneClickLogin on top of the phone-number authentication SDK. InspectClickLoginLocat
 * must run first: it creates the shared static helper with a listener, sets the SDK key and starts
 * the environment check. The SDK reports its results through MyITokenResultListener. A success
 * payload with code 600024 makes the listener call OneClickLoginLocationSub, which styles the
 * authorization page and asks for a login token. A payload with code 600000 carries the token; it
 * is sent to LoginService on a background task, the backend reply is published on the
 * "AliyunCallback2" channel, and the page is closed.
 */
using Android.Graphics;
using Com.Mobile.Auth.Gatewayauth;
using Com.Mobile.Auth.Gatewayauth.Model;
using GCYSY;
using GCYSY.Model;
using GCYSY.Service;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace briratec.Droid.Renderers.Login
{
    public class OneClickLogin : IOneClickLogin
    {
        /// <summary>
        /// Static so that the listener and the new OneClickLogin instances it creates all reach the
        /// helper set up by InspectClickLoginLocat.
        /// </summary>
        private static PhoneNumberAuthHelper mAlicomAuthHelper = null;

        public bool InspectClickLoginLocat()
        {
            MyITokenResultListener myPnsResultListener = new MyITokenResultListener();
            // Every later SDK callback goes to this listener instance.
            mAlicomAuthHelper = PhoneNumberAuthHelper.GetInstance(Android.App.Application.Context, myPnsResultListener);// 获取一键登录实例
            string AndiodKey = "YOUR_ALIYUN_AUTH_SDK_SECRET";
            mAlicomAuthHelper.SetAuthSDKInfo(AndiodKey);// 设置加密秘钥，必要的步骤，缺少此设置将直接导致获取本机号码校验失败。其中sk 即为阿里云控制台上传包名相对应的加密秘钥。
            // The check runs asynchronously and its outcome arrives through the listener, so the
            // true returned below does not depend on it.
            mAlicomAuthHelper.CheckEnvAvailable(PhoneNumberAuthHelper.ServiceTypeLogin);// 检测当前设置下终端环境是否支持一键登录。
            return true;
        }

        public void OneClickLoginLocationSub()
        {
            // The Y offsets place elements top-down inside a 320 by 380 dialog: number at 45,
            // button at 90, switch at 160, privacy text at 200.
            mAlicomAuthHelper.SetAuthUIConfig(new AuthUIConfig.Builder()
                 .SetNavReturnHidden(false)//顶部导航栏的返回键是否隐藏。
                 .SetSloganOffsetY(0)
                 .SetNumFieldOffsetY(45)
                 .SetNumberColor(Android.Graphics.Color.ParseColor("#142334"))//设置手机号码字体颜色。
                 .SetNumberSizeDp(32)//手机号码（带区号）字体大小设置。
                 .SetLogBtnOffsetY(90)
                 .SetLogBtnText("手机号一键登录")
                 .SetLogBtnTextColor(Android.Graphics.Color.ParseColor("#142334"))//设置登录按钮字体颜色。
                 .SetLogBtnTextSize(24)
                 .SetSwitchAccHidden(false)//是否隐藏页面底部的切换账号/更多方式按钮。
                 .SetSwitchOffsetY(160)
                 .SetPrivacyOffsetY(200)
                 .SetAppPrivacyOne("《星河运动用户服务及隐私政策》", "http://www.starriver.example/mainPrivacy.html")
                 .SetPrivacyBefore("点击一键登录表示您已阅读并同意")
                 .SetPrivacyEnd("并授权星河运动APP获取本地号码")
                 .SetVendorPrivacyPrefix("《")
                 .SetVendorPrivacySuffix("》")
                 .SetDialogWidth(320)
                 .SetDialogHeight(380)
                 .Create());
            // 5000 is the timeout in milliseconds, and the token result comes back through
            // TokenSuccessEventArgs2.
            mAlicomAuthHelper.GetLoginToken(Android.App.Application.Context, 5000);// 启动授权页
        }

        public class MyITokenResultListener : Java.Lang.Object, Com.Mobile.Auth.Gatewayauth.ITokenResultListener
        {
            string mP0;

            /// <summary>
            /// Failure payloads are sent raw on the same channel as backend login results, so
            /// subscribers must tell the two apart by content.
            /// </summary>
            public void TokenFailedEventArgs2(string p0)
            {
                MessagingCenter.Send<string>(p0, "AliyunCallback2");
            }

            private void FailEvent()
            {
                mAlicomAuthHelper.QuitLoginPage();
            }

            public void TokenSuccessEventArgs2(string p0)
            {
                try
                {
                    // Invalid JSON throws and is swallowed by the empty catch, and a null model
                    // simply returns.
                    AliyunResponse model = JsonConvert.DeserializeObject<AliyunResponse>(p0);
                    if (model == null)
                        return;
                    else
                    {
                        // Success codes other than 600024 and 600000 are ignored.
                        if (model?.Code == 600024)
                        {
                            OneClickLoginLocationSub();
                        }
                        else if (model?.Code == 600000)
                        {
                            LoginService service = new LoginService();
                            // The backend call runs on the thread pool and the page is closed
                            // without waiting, so the message is sent later from a background
                            // thread.
                            Task.Run(async () =>
                            {
                                string result = await service?.AccountLogin_OneKeyLogin(model?.Token);
                                MessagingCenter.Send<string>(result, "AliyunCallback2");
                            });

                            mAlicomAuthHelper.QuitLoginPage();
                        }
                    }

                }
                catch { }
            }

            public void OneClickLoginLocationSub()
            {
                // A fresh instance works here because the helper it uses is static.
                new OneClickLogin().OneClickLoginLocationSub();
            }
        }
    }
}
