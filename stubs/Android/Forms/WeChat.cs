// Stand-in for the WeChat open SDK (Com.Tencent.MM.Opensdk): as on a phone without WeChat, RegisterApp and SendReq return false.
using Android.Content;

namespace Com.Tencent.MM.Opensdk.Modelbase
{
    public abstract class BaseReq : Java.Lang.Object
    {
        public string Transaction { get; set; }
    }

    public abstract class BaseResp : Java.Lang.Object
    {
        public int TheErrCode { get; set; }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelmsg
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    public class SendAuth
    {
        public class Req : BaseReq
        {
            public string Scope { get; set; }

            public string State { get; set; }
        }

        public class Resp : BaseResp
        {
            public string Code { get; set; }
        }
    }

    public class SendMessageToWX
    {
        public class Req : BaseReq
        {
            public const int WxsceneSession = 0;

            public WXMediaMessage Message { get; set; }

            public int Scene { get; set; }
        }
    }

    public class WXMediaMessage : Java.Lang.Object
    {
        /// <summary>
        /// The media object is dropped here, while the SDK's constructor keeps it as the message's
        /// media object.
        /// </summary>
        public WXMediaMessage(IMediaObject mediaObject)
        {
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public interface IMediaObject
        {
        }
    }

    public class WXWebpageObject : Java.Lang.Object, WXMediaMessage.IMediaObject
    {
        public string WebpageUrl { get; set; }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    public class PayReq : BaseReq
    {
        public string AppId { get; set; }

        public string PartnerId { get; set; }

        public string PrepayId { get; set; }

        public string PackageValue { get; set; }

        public string NonceStr { get; set; }

        public string TimeStamp { get; set; }

        public string Sign { get; set; }
    }
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
    using Com.Tencent.MM.Opensdk.Modelbase;

    public interface IWXAPIEventHandler
    {
        void OnReq(BaseReq req);

        void OnResp(BaseResp resp);
    }

    public interface IWXAPI
    {
        bool RegisterApp(string appId);

        bool SendReq(BaseReq req);

        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);
    }

    public static class WXAPIFactory
    {
        public static IWXAPI CreateWXAPI(Context context, string appId, bool checkSignature)
        {
            // The app id and signature flag are ignored: every call gets the not-installed API, so
            // no OnReq or OnResp ever reaches a handler.
            return new NoWeChat();
        }

        /// <summary>WeChat is not installed: nothing registers, nothing is sent, no answer comes back.</summary>
        class NoWeChat : IWXAPI
        {
            public bool RegisterApp(string appId)
            {
                return false;
            }

            public bool SendReq(BaseReq req)
            {
                return false;
            }

            public bool HandleIntent(Intent intent, IWXAPIEventHandler handler)
            {
                return false;
            }
        }
    }
}
