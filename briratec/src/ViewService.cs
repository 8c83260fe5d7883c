using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System.Net.Http;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;



namespace WelreTix
{
    public class User_Vip_One
    {
        public String course_uid;                // course_uid 球场ID
        public DateTime expire;               // expire 过期日期
    }
    public class User_Limit
    {
        public int limit { get; set; }                  // 0不限制 大与0限制
        public List<String> used { get; set; }
        public List<String> vip { get; set; }
        public List<String> used_vip { get; set; }
    }
    public class ResultMsg
    {
        public Int32 returncode { get; set; }           // returncode返回：0无错误，-1错误，1当账号被禁用
        public String returnmsg { get; set; }            // returnmsg返回：提示信息
        /// <summary>
        /// Deserialized as Object, Newtonsoft.Json leaves nested data as a JToken rather than a
        /// typed model.
        /// </summary>
        public Object data { get; set; }                // data返回：返回的值，和采集相关
    }
    /// <summary>
    /// One entry of the list POSTed to api/BRIRATECActionLog.
    /// </summary>
    public class ActionLogModel
    {
        public String logtime { get; set; }             // 时间
        public String uid { get; set; }                 // 球场ID
        public String action { get; set; }              // "come"
    }
    /// <summary>
    /// Today's pin of one hole, from api/BRIRATECHoleXY: one entry per hole, in hole order.
    /// </summary>
    public class BRIRATEC_HoleXY
    {
        public String version { get; set; }             // yyyyMMdd + 2 位
        public double X { get; set; }                   // 码, 从果岭中心向右
        public double Y { get; set; }                   // 码, 从果岭中心向球洞方向
    }
    /// <summary>
    /// The WeChat pay request that MainActivity sends to WeChat (message "IWeChatPay").
    /// </summary>
    public class ClientPay
    {
        public String appid { get; set; }
        public String partnerid { get; set; }
        public String prepayid { get; set; }
        public String noncestr { get; set; }
        public String timestamp { get; set; }
        public String sign { get; set; }
    }
    /// <summary>
    /// The Aliyun one-click login token answer; code "600000" means success.
    /// </summary>
    public class AliyunMobel
    {
        public String code { get; set; }
    }
}
