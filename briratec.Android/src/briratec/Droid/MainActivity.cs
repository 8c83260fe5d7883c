/*
 * Sets up the single Android activity that hosts the Xamarin.Forms app and connects its shared
 * pages to native SDKs through MessagingCenter. OnCreate initialises the libraries, loads App,
 * styles the window, subscribes to the app's messages and starts the MyServer service. Each
 * message triggers a native action: WeChat registration, login, payment and sharing; runtime
 * permission requests; carrier one-click phone login; or a wake-word listener whose events lead to
 * text-to-speech. Results go back to the shared code as further MessagingCenter messages, and
 * request code 1 is used for every permission prompt. A renderer at the end gives every Forms
 * Entry a transparent native background.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Runtime;
using Com.Tencent.MM.Opensdk.Openapi;
using Com.Tencent.MM.Opensdk.Modelmsg;
using Com.Tencent.MM.Opensdk.Modelbase;
using Xamarin.Forms.Platform.Android;
using Com.Tencent.MM.Opensdk.Modelpay;
using Android.Media;
using Com.Baidu.Speech;
using Xamarin.Forms;
using Android.Views.InputMethods;
using Android.Widget;
using static WelreTix.Global;
using Rg.Plugins.Popup;
using System.Collections.Generic;
using System.Diagnostics;
using Com.Mobile.Auth.Gatewayauth;
using Com.Mobile.Auth.Gatewayauth.Model;
using Android.Text;
using Xamarin.Essentials;
using System.Linq;
using WelreTix;
using Newtonsoft.Json;
using Color = Android.Graphics.Color;
using Android.Util;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Plugin.CurrentActivity;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(briratec.Droid.CustomEntryRenderer))]

namespace briratec.Droid
{
    [Activity(Label = "绿茵会", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Kept so the back key and the voice handlers can reach the app's page canvas.
        /// </summary>
        private App mApp;
        private readonly string appId = "YOUR_WECHAT_APP_ID";
        /// <summary>
        /// Set by BeginLocation after its first run, so later BeginLocation messages ask for
        /// nothing again.
        /// </summary>
        private bool init = false;

        /// <summary>
        /// Created or replaced by each RegToWx call; the login and share handlers use whichever
        /// instance was registered last.
        /// </summary>
        IWXAPI wxApi;
        /// <summary>
        /// Static because the nested token listener reaches it through MainActivity; it stays null
        /// until the InspectClickLoginLocat message has been handled.
        /// </summary>
        private static PhoneNumberAuthHelper mAlicomAuthHelper;
        /// <summary>
        /// One listener instance for the whole activity, so BeginVoiceT can unregister it and
        /// register it again without adding duplicates.
        /// </summary>
        private readonly WPEvent WPlistener = new WPEvent();
        /// <summary>
        /// Created lazily on the first wake-word start and then reused.
        /// </summary>
        public IEventManager wp;

        protected override void OnCreate(Bundle bundle)
        {
            // Portrait is set before base.OnCreate, so the first layout is already in portrait.
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            base.OnCreate(bundle);
            // Essentials, Forms and Popup are initialised before LoadApplication, because the App
            // constructor and its pages may already use them.
            Xamarin.Essentials.Platform.Init(this, bundle);
            Forms.Init(this, bundle);
            Popup.Init(this);

            // The pay page's frame is as high as the screen, in Forms units.
            biasY = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;
            mApp = new App();
            LoadApplication(mApp);
            CrossCurrentActivity.Current.Init(this, bundle);
            
            // LayoutFullscreen lets content draw under the status bar, and LightStatusBar switches
            // the status bar icons to a dark colour.
            this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LightStatusBar);
            this.Window.SetStatusBarColor(Color.Argb(0x100, 46, 153, 85));
            // AdjustPan moves the window so that a focused input stays visible when the keyboard
            // opens; the layout is not resized.
            this.Window.SetSoftInputMode(SoftInput.AdjustPan);
            // The message subscriptions below are tied to this activity instance, so the shared
            // code can send these messages only after OnCreate has run.
            BeginWebChat();
            MessagingCenter.Subscribe<object>(this, "BeginLocation", (d) =>
            {
                BeginLocation();
            });
            MessagingCenter.Subscribe<string>(this, "BeginVoice", (d) =>
            {
                BeginVoice();
            });
            MessagingCenter.Subscribe<string>(this, "BeginVoicePermission", (d) =>
            {
                BeginVoicePermission();
            });
            
            // Only subscribes here; the auth helper is built later, when the
            // InspectClickLoginLocat message arrives.
            OneClickLoginLocation();
            Intent intent = new Intent(this, typeof(MyServer));
            StartServer(this, intent);
        }

        /// <summary>
        /// Notification channels exist only from API 26, so on older versions this does nothing and
        /// callers need no version check of their own.
        /// </summary>
        public static void CreateNotificationChannel(Context context, string channelID, string channelName)
        {
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(new NotificationChannel(channelID, channelName, NotificationImportance.Default));
            }
        }

        /// <summary>
        /// SetOngoing keeps the notification from being swiped away; on API 26 and later, channelID
        /// must name a channel that was already created, for example through
        /// CreateNotificationChannel.
        /// </summary>
        public static Notification CreateServerNotification(string contentTitle, string contentText, Context context, string channelID)
        {
            var builder = new NotificationCompat.Builder(context, channelID)
                .SetContentTitle(contentTitle)
                .SetContentText(contentText)
                .SetSmallIcon(Resource.Mipmap.icon)
                .SetOngoing(true);
            return builder.Build();
        }

        public static void StartServer(Context context, Intent intent)
        {
            // A foreground service needs API 26 or later, and Android requires the started service
            // to call StartForeground shortly afterwards; older versions start a plain service.
            if ((int)Build.VERSION.SdkInt >= 26)
                context.StartForegroundService(intent);
            else
                context.StartService(intent);
        }

        /// <summary>
        /// Passes the permission results on to both Xamarin.Essentials and Plugin.Permissions, so
        /// that any permission request awaited through either library completes.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        
        /// <summary>
        /// Sends one batched request for the permissions that are still missing: location, audio,
        /// Wi-Fi state and storage. If all are granted, it asks for nothing.
        /// </summary>
        public void BeginLocation()
        {
            if (init == true) return;
            //动态申请权限
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                List<string> needed = new List<string>();
                // If either location permission is missing, both are requested together. For
                // example, when only fine location is missing, the list gets coarse and fine
                // location.
                if (CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != Permission.Granted
                || CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
                {
                    needed.AddRange(new[] { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation });
                }
                if (CheckSelfPermission(Android.Manifest.Permission.RecordAudio) != Permission.Granted)
                {
                    needed.Add(Android.Manifest.Permission.RecordAudio);
                }
                if (this.CheckSelfPermission(Android.Manifest.Permission.ChangeWifiState) != Permission.Granted)
                {
                    needed.Add(Android.Manifest.Permission.ChangeWifiState);
                }
                if (this.CheckSelfPermission(Android.Manifest.Permission.AccessWifiState) != Permission.Granted)
                {
                    needed.Add(Android.Manifest.Permission.AccessWifiState);
                }
                if (CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                {
                    needed.Add(Android.Manifest.Permission.ReadExternalStorage);
                }
                if (CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                {
                    needed.Add(Android.Manifest.Permission.WriteExternalStorage);
                }
                if (needed.Count > 0)
                {
                    RequestPermissions(needed.ToArray(), 1);
                }
            }
            else//兼容版本
            {
                // This branch runs only before API 23. It requests each missing permission in a
                // separate call, and every call uses the same request code 1.
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessCoarseLocation }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ChangeWifiState) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.ChangeWifiState }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessWifiState) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessWifiState }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadExternalStorage) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.ReadExternalStorage }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.WriteExternalStorage }, 1);
                }
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.RecordAudio }, 1);
                }
            }
            init = true;
        }

        /// <summary>
        /// Each read applies a fresh default Configuration to the base resources. As a result, the
        /// values the app sees, such as font scale, stay at the defaults rather than following the
        /// device's settings.
        /// </summary>
        [Obsolete]
        public override Android.Content.Res.Resources Resources
        {
            get
            {
                Android.Content.Res.Resources res = base.Resources;
                Android.Content.Res.Configuration config = new Android.Content.Res.Configuration();
                config.SetToDefaults();
                res.UpdateConfiguration(config, res.DisplayMetrics);
                return res;
            }
        }
        /// <summary>
        /// Does not call base, so the back key never finishes the activity on its own; it only asks
        /// the Forms page canvas to close its top page.
        /// </summary>
        public override void OnBackPressed()
        {
            mApp.mPageCanvas.CloseTopPage();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return base.OnKeyDown(keyCode, e);
        }
        protected override void OnStart()
        {
            base.OnStart();
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Wires the WeChat open SDK to four messages: Register, Login, IWeChatPay and
        /// ShareToFriend.
        /// </summary>
        private void BeginWebChat()
        {
            MessagingCenter.Subscribe<object>(this, WelreTix.PubSubMessage.Register, (d) =>
            {
                var result = RegToWx();
                // The Registered reply is sent on the UI thread, so subscribers in the shared code
                // can update views directly.
                RunOnUiThread(() =>
                {
                    MessagingCenter.Send<object, bool>(new object(), WelreTix.PubSubMessage.Registered, result);
                });
            });
            MessagingCenter.Subscribe<object>(this, WelreTix.PubSubMessage.Login, (d) =>
            {
                SendAuth.Req req = new SendAuth.Req();
                req.Scope = "snsapi_userinfo";
                // The state string comes back with the auth response, so the reply can be matched
                // to this request.
                req.State = "xxx_wechat_login";
                wxApi.SendReq(req);
            });
            MessagingCenter.Subscribe<ClientPay>(this, "IWeChatPay", result =>
            {
                if (!WxPayInterface(result))
                {
                    // "-7" is reported only when the pay request cannot be sent at all. When
                    // sending succeeds, no result message is sent from here.
                    MessagingCenter.Send<string>("-7", "IWeChatPayResult");
                }
            });
            MessagingCenter.Subscribe<object>(this, WelreTix.PubSubMessage.ShareToFriend, (d) =>
            {
                WXWebpageObject webpage = new WXWebpageObject();
                webpage.WebpageUrl = "http://www.greenclub.example/download.html";           
                WXMediaMessage msg = new WXMediaMessage(webpage);
                msg.Title = "绿茵会 已上线，欢迎下载体验";
                msg.Description = "绿茵会 助您降低杆数，提高成绩！";
                SendMessageToWX.Req req = new SendMessageToWX.Req();
                // File-time ticks act as a transaction id that changes on every share.
                req.Transaction = DateTime.Now.ToFileTimeUtc().ToString();
                req.Message = msg;
                // The session scene sends the message to a single chat rather than to the
                // timeline.
                req.Scene = SendMessageToWX.Req.WxsceneSession;
                wxApi.SendReq(req);
            });
        }

        /// <summary>
        /// Registers again before building the request, so wxApi is set even if no Register message
        /// came earlier. The field values are copied unchanged from the ClientPay the shared code
        /// received, and only the package value is fixed.
        /// </summary>
        public bool WxPayInterface(ClientPay ClientPay)
        {
            RegToWx();
            PayReq request = new PayReq();
            request.AppId = ClientPay.appid;
            request.PartnerId = ClientPay.partnerid;
            request.PrepayId = ClientPay.prepayid;
            request.PackageValue = "Sign=WXPay";
            request.NonceStr = ClientPay.noncestr;
            request.TimeStamp = ClientPay.timestamp;
            request.Sign = ClientPay.sign;
            return wxApi.SendReq(request);
        }

        /// <summary>
        /// Makes a new API object each time, then returns whether registering it succeeded.
        /// </summary>
        private bool RegToWx()
        {
            wxApi = WXAPIFactory.CreateWXAPI(this, appId, true);
            return wxApi.RegisterApp(appId);//微信sdk注册到微信
        }
        
        /// <summary>
        /// Creates the auth helper with a new token listener, sets the SDK key and starts the
        /// environment check for login. The check's result comes back through the listener's
        /// callbacks.
        /// </summary>
        private void InspectClickLoginLocat()
        {
            var tokenResultListener = new MyITokenResultListener();

            mAlicomAuthHelper = PhoneNumberAuthHelper.GetInstance(Android.App.Application.Context, tokenResultListener);
            string sdkInfo = "YOUR_ALIYUN_AUTH_SDK_INFO";
            mAlicomAuthHelper.SetAuthSDKInfo(sdkInfo);
            mAlicomAuthHelper.CheckEnvAvailable(PhoneNumberAuthHelper.ServiceTypeLogin);
        }

        private void OneClickLoginLocation()
        {
            MessagingCenter.Subscribe<string>(this, "InspectClickLoginLocat", (result) =>
            {
                InspectClickLoginLocat();
            });

            MessagingCenter.Subscribe<string>(this, "OneClickLogin", (result) =>
            {
                OneClickLoginLocationSub(result);
            });
        }

        /// <summary>
        /// Requires InspectClickLoginLocat to have run first, because mAlicomAuthHelper is assigned
        /// only there. It styles the login dialog (the offsets and the 320 by 380 size are in the
        /// SDK's own units) and then asks for a token with a timeout of 5000 ms.
        /// </summary>
        private void OneClickLoginLocationSub(string result)
        {
            mAlicomAuthHelper.SetAuthUIConfig(new Com.Mobile.Auth.Gatewayauth.AuthUIConfig.Builder()
                .SetNavReturnHidden(false)
                .SetSloganOffsetY(0)
                .SetNumFieldOffsetY(45)
                .SetNumberColor(Color.ParseColor("#142334"))
                .SetNumberSizeDp(32)
                .SetLogBtnOffsetY(90)
                .SetLogBtnText("手机号一键登录")
                .SetLogBtnTextColor(Color.ParseColor("#142334"))
                .SetLogBtnTextSize(24)
                .SetSwitchAccHidden(false)
                .SetSwitchOffsetY(160)
                .SetPrivacyOffsetY(200)
                .SetAppPrivacyOne("《绿茵会用户服务及隐私政策》", "http://www.greenclub.example/mainPrivacy.html")
                .SetPrivacyBefore("点击一键登录表示您已阅读并同意")
                .SetPrivacyEnd("并授权绿茵会APP获取本地号码")
                .SetVendorPrivacyPrefix("《")
                .SetVendorPrivacySuffix("》")
                .SetDialogWidth(320)
                .SetDialogHeight(380)
                .Create());
            mAlicomAuthHelper.GetLoginToken(Android.App.Application.Context, 5000);
        }
        
        /// <summary>
        /// Every callback stores its payload in mP0 and then handles it on a new thread, so the
        /// SDK's callback returns at once.
        /// </summary>
        public class MyITokenResultListener : Java.Lang.Object, ITokenResultListener
        {
            private string mP0;

            public void TokenFailedEventArgs2(string p0)
            {
                mP0 = p0;
                new Java.Lang.Thread(FailEvent).Start();
            }
            /// <summary>
            /// On failure, closes the login page and passes the raw payload to the shared code as
            /// an AliyunCallback message.
            /// </summary>
            private void FailEvent()
            {
                MainActivity.mAlicomAuthHelper.QuitLoginPage();
                MessagingCenter.Send<string>(mP0, "AliyunCallback");
            }
            public void TokenSuccessEventArgs2(string p0)
            {
                mP0 = p0;
                new Java.Lang.Thread(SuccessEvent).Start();
            }
            /// <summary>
            /// Forwards the payload on the main thread and swallows any exception from subscribers.
            /// It then parses the same JSON and closes the login page only when the code is
            /// "600000"; for any other code the page stays open.
            /// </summary>
            private void SuccessEvent()
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        MessagingCenter.Send<string>(mP0, "AliyunCallback");
                    }
                    catch (Exception)
                    {
                    }
                });
                AliyunMobel recm = JsonConvert.DeserializeObject<AliyunMobel>(mP0);
                if (recm.code == "600000")
                {
                    MainActivity.mAlicomAuthHelper.QuitLoginPage();
                }
            }
        }

        /// <summary>
        /// Reacts only to events named "wp.data" and turns each one into a SuccessAwake message
        /// carrying "True". All other event names are ignored.
        /// </summary>
        public class WPEvent : Java.Lang.Object, IEventListener
        {
            public void OnEvent(string name, string Params, byte[] data, int offset, int length)
            {
                if ("wp.data".Equals(name))
                {
                    MessagingCenter.Send<string>("True", "SuccessAwake");
                }
            }
        }
        
        /// <summary>
        /// Runs the start on a new Java thread, so creating the engine and starting it do not block
        /// the caller.
        /// </summary>
        private void BeginVoice()
        {
            new Java.Lang.Thread(BeginVoiceT).Start();
        }

        private void BeginVoiceT()
        {
            if (wp == null)
            {
                wp = EventManagerFactory.Create(this, "wp");
            }
            
            // Unregistering before registering means a repeated BeginVoice leaves exactly one
            // listener attached.
            wp.UnregisterListener(WPlistener);
            wp.RegisterListener(WPlistener);

            Dictionary<string, object> dicparams2 = new Dictionary<string, object>();
            dicparams2.Add("accept-audio-volume", false);
            dicparams2.Add("kws-file", "assets:///WakeUp.bin");
            var json2 = JsonConvert.SerializeObject(dicparams2);
            wp.Send("wp.start", json2, null, 0, 0);

            // The subscribe calls come after unsubscribe calls, so a repeated BeginVoice does not
            // stack up handlers; otherwise one wake event would start several playbacks.
            MessagingCenter.Unsubscribe<string>(this, "SuccessAwake");
            MessagingCenter.Subscribe<string>(this, "SuccessAwake", async (result) =>
            {
                new Java.Lang.Thread(PlayVoice).Start();
            });
            
            MessagingCenter.Unsubscribe<string>(this, "SuccessAwakeB");
            MessagingCenter.Subscribe<string>(this, "SuccessAwakeB", async (result) =>
            {
                new Java.Lang.Thread(PlayVoiceB).Start();
            });
        }
        
        /// <summary>
        /// Expects wp to have been created by BeginVoiceT first.
        /// </summary>
        private void EndVoice()
        {
            wp.Send("wp.stop", null, null, 0, 0);
        }
        
        /// <summary>
        /// Requests only the audio recording permission, and does so only while it is not yet
        /// granted.
        /// </summary>
        public void BeginVoicePermission()
        {
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                if (CheckSelfPermission(Android.Manifest.Permission.RecordAudio) != Permission.Granted)
                {
                    RequestPermissions(new string[] { Android.Manifest.Permission.RecordAudio }, 1);
                }
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.RecordAudio) != Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.RecordAudio }, 1);
                }
            }
        }

        /// <summary>
        /// Reads the text to speak from the page canvas; an empty string means there is nothing to
        /// say, so no speech starts.
        /// </summary>
        public void PlayVoice()
        {
            string ss = mApp.mPageCanvas.GetVoiceString();
            if (ss == "") return;
            BroadcastAsync(ss);
        }

        public void PlayVoiceB()
        {
            string ss = mApp.mPageCanvas.GetVoiceStringB();
            if (ss == "") return;
            BroadcastAsync(ss);
        }

        /// <summary>
        /// As an async void method, its callers return without waiting for speech to finish. It
        /// uses the first locale the device reports, with full volume and normal pitch. Any
        /// failure, including an empty locale list or a speech error, is swallowed silently.
        /// </summary>
        public async void BroadcastAsync(string str)
        {
            try
            {
                var locales = await TextToSpeech.GetLocalesAsync();
                var locale = locales.FirstOrDefault();
                SpeechOptions vv = new SpeechOptions()
                {
                    Volume = 1f,
                    Pitch = 1f,
                    Locale = locale
                };
                await TextToSpeech.SpeakAsync(str, vv, default(System.Threading.CancellationToken));
            }
            catch (Exception)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Registered for every Xamarin.Forms Entry by the assembly attribute near the top of this
    /// file. It replaces the native background with a transparent colour, so the platform's default
    /// background drawable is not shown.
    /// </summary>
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            // Control can be null, for example while the element is being detached, so the call is
            // skipped in that case.
            Control?.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }
    }

}
