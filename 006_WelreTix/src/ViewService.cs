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
}
