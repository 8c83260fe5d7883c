/*
 * Holds plain data classes for recorded shots, fairways, courts and points, plus a stateless
 * static Utils helper class. Utils asks for a runtime permission through Plugin.Permissions and
 * shows a Xamarin.Forms alert that can open the app settings. It also reports the connection type
 * through Xamarin.Essentials. For geometry it gives a planar distance between two GPS points,
 * taking either decimal degrees or "degrees,minutes,seconds" strings (the string form converts and
 * then delegates), and the perpendicular distance from a point to a line through two points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;

namespace WelreTix
{
    class RecordFall
    {
        public string idPlayer;
        public Cord cordBegin;
        public double jBegin;
        public double wBegin;
        public Cord cordEnd;
        public double jEnd;
        public double wEnd;
        public double dd;
        public string sPole;
        public string sCurve;
        public string sTypeBeginArea;
        public string sTypeFallArea;
        public int iStep;
        public int iStepThisHole;
        public int iHole;
        public int rods;
        public int rodsPar;
        public int rodsThisHole;
        public int rodsParThisHole;
    }
    class Fairway
    {
        public List<Cord> mvMark = new List<Cord>();
        public int stepShow = 0;
        public byte[] mBuf;     // 警戒线
        public byte[] mBufColor;
        public CordM m_C = new CordM();
        public CordM m_Z = new CordM();
        public CordHole m_Hole = new CordHole();        
        public Cord m_Green_B = new Cord();
        public Cord m_Green_C = new Cord();
        public Cord m_Green_T = new Cord();
        public double m_angle = 0.0;
        public double m_fRadian;
        public Cord m_Drop_2 = new Cord();
        public Cord m_Drop = new Cord();
        public double mAtio_bmp_distance;
        public CordM m_Start = new CordM();
        public int par;
        public double angleToNext;
    }
    class Court
    {
        public List<List<Cord>> mvvPoints = new List<List<Cord>>();
        public int stepShow = 0;
        public byte[] mBuf;

        public SkiaSharp.SKBitmap mBmp;
    }
    /// <summary>
    /// Cord, CordHole and CordM carry the same point fields; CordHole adds two strings and CordM
    /// adds j and w.
    /// </summary>
    class Cord
    {
        public string mark;
        public int type = 0;      //0为开始线，1为结束线，2为障碍，  3为障碍开始，4为障碍结束
        public double xa;         // 在正太坐标上的位置
        public double ya;
        public int elevationI = 0;       // 0 正常的位置， 高1才画岭抖线
        public double xb;         //图上坐标
        public double yb;
        public double xv;         //真实坐标
        public double yv;
    }
    class CordHole
    {
        public string mark;
        public int type = 0;      //0为开始线，1为结束线，2为障碍，  3为障碍开始，4为障碍结束
        public double xa;         // 在正太坐标上的位置
        public double ya;
        public int elevationI = 0;       // 0 正常的位置， 高1才画岭抖线
        public double xb;         //图上坐标
        public double yb;
        public double xv;         //真实坐标
        public double yv;
        public string sHole;
        public string sDateHole;
    }
    class CordM
    {
        public string mark;
        public int type = 0;      //0为开始线，1为结束线，2为障碍，  3为障碍开始，4为障碍结束
        public double xa;         // 在正太坐标上的位置
        public double ya;
        public int elevationI = 0;       // 0 正常的位置， 高1才画岭抖线
        public double xb;         //图上坐标
        public double yb;
        public double xv;         //真实坐标
        public double yv;
        public double j;            // 经纬度
        public double w;
    }


    public static class Utils
    {
        /// <summary>
        /// Returns true when the permission is already granted or a request grants it; a refusal
        /// leads to an alert offering the Settings page and a false result.
        /// </summary>
        public static async Task<bool> CheckPermissions(Permission permission) 
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission); 

            var request = false;
            // On iOS a denied permission is not requested again; the user is only offered the app
            // settings, and the result is false whichever button is pressed. On other platforms a
            // denial sets request, so the system prompt is shown.
            if (status == PermissionStatus.Denied) 
            {
                if (Device.RuntimePlatform == Device.iOS) 
                {
                    var title = $"{permission} Permission";
                    var question = $"To use this plugin the {permission} permission is required. Please go into "
                                + $"Settings and turn on {permission} for the app.";
                    var positive = "Settings"; 
                    var negative = "Maybe Later"; 

                    // The null-conditional chain yields null when there is no current Application
                    // or MainPage, and the method then returns false without showing anything.
                    var task = Application.Current?.MainPage?.DisplayAlert(
                        title, question, positive, negative); 

                    if (task == null) 
                        return false;

                    var result = await task; 

                    // DisplayAlert completes with true when the accept button, "Settings", is
                    // pressed.
                    if (result) 
                        CrossPermissions.Current.OpenAppSettings(); 
                    return false; 
                } 

                request = true; 
            } 

            // Any status other than Granted leads to a runtime request for that single permission.
            if (request || status != PermissionStatus.Granted) 
            {
                var permissionResults = await CrossPermissions.Current.RequestPermissionsAsync(new[] { permission }); 

                //Best practice to always check that the key exists 
                if (permissionResults.ContainsKey(permission)) 
                    if (permissionResults[permission] != PermissionStatus.Granted)
                    {
                        var title = $"{permission} Permission";
                        var question = $"To use the plugin the {permission} permission is required.";
                        var positive = "Settings";
                        var negative = "Maybe Later"; 

                        var task = Application.Current?.MainPage?.DisplayAlert(
                            title, question, positive, negative); 

                        if (task == null) 
                            return false;

                        var result = await task; 
                        if (result) 
                            CrossPermissions.Current.OpenAppSettings(); 
                        return false; 
                    } 
            } 

            return true;

        }

        /// <summary>
        /// Returns a short label rather than an enum. Internet access is tested first, and Wi-Fi
        /// wins when both Wi-Fi and cellular profiles are present.
        /// </summary>
        public static string CheckConnectedMode()
        {
            var profiles = Connectivity.ConnectionProfiles;    // 获取连接类型

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                return "No network!";
            }

    		if (profiles.Contains(ConnectionProfile.WiFi))
    		{
    			return "Wifi";
    		}
    		else if (profiles.Contains(ConnectionProfile.Cellular))
    		{
                return "Cellular";
    		}
    		else
            {
                // Reached with internet access but neither profile, for example Ethernet only.
                return "Unknow";
            }
        }

        /// <summary>
        /// Flat approximation: the x difference is scaled by the average cosine of the two y values
        /// (taken as latitudes), the y difference by a fixed factor, then Pythagoras is applied.
        /// For example, with y1 = y2 = 0 and x1 - x2 = 1, slat = 111.3200144 * 2 * 1 / 2 = 111.32
        /// and the result is 111.32.
        /// </summary>
        public static double CalcGPSDistanceSub(double x1, double y1, double x2, double y2)
        {
            const double pi = 3.1415926;
            // Degrees to radians for the cosines, using the local pi constant.
            var latitude1 = y1 * pi/ 180.0;
            var latitude2 = y2 * pi / 180.0;
            var slat = 111.3200144 * (Math.Cos(latitude1) + Math.Cos(latitude2)) *(x1 - x2) / 2.0;
            var fdx = slat * slat;
            var sdyy = 110.94858 * (y1 - y2);
            var fdy = sdyy * sdyy;
            return Math.Sqrt(fdx + fdy);
        }

        /// <summary>
        /// Each argument must split on commas into exactly three parts: integer degrees, integer
        /// minutes and decimal seconds. Any other count makes the result 0 instead of an error,
        /// while non-numeric parts make Parse throw.
        /// </summary>
        public static double CalcGPSDistanceMain(String gps_j_1, String gps_w_1, String gps_j_2, String gps_w_2)
        {
            var sj1 = gps_j_1.Split(',');
            var sw1 = gps_w_1.Split(',');
            var sj2 = gps_j_2.Split(',');
            var sw2 = gps_w_2.Split(',');
            if (sj1.Length!=3 || sw1.Length!= 3  || sj2.Length!= 3  || sw2.Length!=3) {
                return 0;
            }
            // For example, "116,23,30.5" gives 116 + 23/60 + 30.5/3600 ≈ 116.391806 decimal
            // degrees.
            var x1 = int.Parse(sj1[0]) + int.Parse(sj1[1])/60.0 + double.Parse(sj1[2])/3600.0;
            var y1 = int.Parse(sw1[0]) + int.Parse(sw1[1])/60.0 + double.Parse(sw1[2])/3600.0;
            var x2 = int.Parse(sj2[0]) + int.Parse(sj2[1])/60.0 + double.Parse(sj2[2])/3600.0;
            var y2 = int.Parse(sw2[0]) + int.Parse(sw2[1])/60.0 + double.Parse(sw2[2])/3600.0;
            return CalcGPSDistanceSub(x1, y1, x2, y2);
        }

        /// <summary>
        /// Builds the line a*x + b*y + c = 0 through (x1,y1) and (x2,y2), then divides |a*x3 + b*y3
        /// + c| by the length of (a,b). For example, with points (0,0) and (2,0) and the test point
        /// (1,3): a = 0, b = 2, c = 0, so the distance is 6 / 2 = 3.
        /// </summary>
        public static double GetDot2LineDistance(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            var a = y1-y2;
            var b = x2-x1;
            var c = (y2-y1)*x2+(x1-x2)*y2;
            // The two line points must differ; equal points make a and b zero and the denominator
            // zero.
            return Math.Abs(a*x3+b*y3+c) / Math.Sqrt(a*a+b*b);
        }

        /// <summary>
        /// True for a non-empty label of digits only, such as "7"; false for wedge labels such as
        /// "P46-48°" or "62°".
        /// </summary>
        public static bool IsNumber(string str)
        {
            return !string.IsNullOrEmpty(str) && str.All(c => c >= '0' && c <= '9');
        }
    }
}
