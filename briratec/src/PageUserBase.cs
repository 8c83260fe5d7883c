/*
 * Keeps one login session and a notice list in static fields shared by every page derived from
 * this base. Server calls go through MyHttp, which prefixes mIpUrl, sends JSON and, on account
 * login, captures the session cookie into LocalCookie. Results go to a local SQLite file, where
 * most write methods drop and recreate their table so it holds only the latest rows. ReadLocalUSer
 * and the other read methods load that state back, spend one use when the state is valid, and
 * clear Operuse when the user row, count, cookie or expiry fails. Notices move from the server to
 * the BroadcastInfos table to InfoStack.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Xamarin.Forms;

namespace WelreTix
{
    [DesignTimeVisible(false)]
    public class PageUserBase : ContentPage
    {
        /// <summary>
        /// Base address that MyHttp puts in front of every relative path by plain concatenation, so
        /// it needs its trailing separator: a base ending in a slash plus "api/Logout" gives the
        /// full endpoint. It is an instance field, unlike the session state below, so each page
        /// must set its own.
        /// </summary>
        public string mIpUrl = "";
        //账户剩余的使用时间
        public static int Deviceusagetime;
        //账户有效使用期
        public static string validitydate;
        //账户使用状态，通过！登录，手机号登录
        public static Boolean Operuse = true;
        //是否已经登录
        public static Boolean IsLogin = false;
        //cookie本地信息
        public static string LocalCookie;
        //公告模块
        public static StackLayout InfoStack = new StackLayout { Padding = 20 };

        //公告模块是否已经读入
        private static Boolean OKReadMessage = false;
        //手机号登录时存储的账户信息
        public static SimpleLoginModel Usersimple = new SimpleLoginModel();
        //账号信息
        public static LocalUserInfos userInfos = new LocalUserInfos();
        /// <summary>
        /// Empty override that does not call the base method, so nothing runs on appearing unless a
        /// derived page overrides it again.
        /// </summary>
        protected override void OnAppearing()
        {

        }
        /// <summary>
        /// Runs the server refresh before the local read, so when the notice request succeeds the
        /// BroadcastInfos table has just been rewritten before it is shown. ReadServerMessage sends
        /// and checks LocalCookie, so a null cookie at this point clears Operuse.
        /// </summary>
        public void GetMessage()
        {
            ReadServerMessage();
            ReadLoalMessage();
        }
        #region Message
        /// <summary>
        /// Checks the stored account and use counter and, when both are usable and the expiry is
        /// not past, consumes one use. Operuse only ever moves to false here; if it is already
        /// false it stays false and no use is consumed.
        /// </summary>
        public void ReadLocalUSer()
        {
            //先读取本地账户状态 
            Boolean phoneInfos = LocalReadUserInfos();
            // Also fills validitydate from the stored row as a side effect, and the expiry check
            // below depends on that.
            Deviceusagetime = DateLimitRead();
            // Equivalent to having no user row or a zero count. DateLimitRead already returns 0
            // for a missing row, a zero count, an expired date or any read error.
            if (!phoneInfos || (phoneInfos && Deviceusagetime == 0))
            {
                Operuse = false;
            }
            // With no stored limit row, validitydate is still null, so a fixed fallback expiry is
            // used instead; it goes through the same comparison as a stored one.
            if (validitydate == null)
            {
                validitydate = "2022/2/28";
            }
            string sdate = validitydate;
            // Round-tripping today through its short date string drops the time of day, so an
            // expiry equal to today is still valid. Only an expiry strictly earlier than today
            // clears Operuse. Both strings are parsed with the current culture.
            string ndate = DateTime.Now.ToShortDateString().ToString();
            DateTime dt = Convert.ToDateTime(sdate);
            DateTime date = Convert.ToDateTime(ndate);
            if (dt < date) { Operuse = false; }
            if (Operuse == true)
            {
                //扣账户使用次数。 
                Deviceusagetime--;
                // Example: a stored count of 5 with a future expiry becomes 4 and is written back
                // with the same date. DateLimitWrite drops and recreates the table, so the single
                // row is replaced.
                DateLimitWrite(Deviceusagetime, validitydate);
            }

        }
        /// <summary>
        /// Shows stored notices in InfoStack at most once per process, since OKReadMessage is
        /// static and is set after the first non-null read. An empty table yields an empty list,
        /// which still sets the flag with nothing added.
        /// </summary>
        public void ReadLoalMessage()
        {
            List<Object> messagelist = LocalmessageRead();
            if (messagelist != null && OKReadMessage == false)
            {
                // InfoStack is a UI element shared by all pages, so its children are added on the
                // main thread. The flag below is set right away, before the queued work runs.
                Device.BeginInvokeOnMainThread(() =>
                {
                    //从数据库读取公告内容
                    foreach (BroadcastInfos item in messagelist)
                    {
                        // The foreach casts each item to BroadcastInfos, which holds because
                        // LocalmessageRead fills the list only from that table.
                        InfoStack.Children.Add(GridMessage(item));
                    }
                });
                OKReadMessage = true;
            }
        }
        /// <summary>
        /// Loads the persisted session cookie into the static field that MyHttp sends. A missing
        /// row or a read error gives null and clears Operuse.
        /// </summary>
        public void ReadLoalCookie()
        {
            LocalCookie = LocalcookieRead();
            if (LocalCookie == null)
            {
                Operuse = false;
            }
        }
        /// <summary>
        /// Refreshes notices from the server and treats a null cookie or a count of 0 as a lost
        /// session, resetting the account data in memory. Server_Message returns 0 only when the
        /// server answered with a non-zero returncode. Its -1, for an empty response or an
        /// exception, does not reach this branch unless the cookie is also null.
        /// </summary>
        public void ReadServerMessage()
        {
            int count = Server_Message();
            if (LocalCookie == null || count == 0)
            {
                // Replaces the shared object rather than clearing its fields, so any holder of the
                // old LocalUserInfos reference keeps the old values.
                userInfos = new LocalUserInfos();
                Operuse = false;
            }
        }
        /// <summary>
        /// Builds one notice card: a white grid 100 units tall with star columns 1:8:8 and three
        /// equal rows. Of the 17 shares in total, the icon column gets 1/17 of the width and the
        /// title and date columns get 8/17 each; each row gets a third of the height.
        /// </summary>
        public Grid GridMessage(BroadcastInfos infos)
        {
            // The icon is an embedded resource, so the assembly holding this type is needed to
            // resolve it.
            var assembly = GetType().GetTypeInfo().Assembly;

            Grid grid = new Grid
            {
                HeightRequest = 100,
                BackgroundColor = Color.White,
                Padding = 3
            };
            double[] colWidth = { 1, 8, 8 };
            for (int i = 0; i < colWidth.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition()
                {
                    Width = new GridLength(colWidth[i], GridUnitType.Star)
                });
            }
            for (int i = 0; i < 3; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = new GridLength(1, GridUnitType.Star)
                });
            }
            // Prefix joined to the file name to form the embedded resource name passed to
            // FromResource.
            string ImagePath = "briratec.U_images.";
            // Children.Add(view, left, right, top, bottom) takes exclusive end indexes, so 0, 1,
            // 0, 1 places the icon in column 0 of row 0 only.
            grid.Children.Add(new Image
            {
                Source = ImageSource.FromResource(ImagePath + "icon.oldMessage.png", assembly),
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
            }, 0, 1, 0, 1);
            // Title sits in column 1 of the first row.
            grid.Children.Add(new Label
            {

                Text = infos.title,
                TextColor = Color.FromHex("#333333"),
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                FontFamily = "Regular"
            }, 1, 2, 0, 1);
            // Date sits in column 2 of the first row, pushed to the bottom right of its cell.
            grid.Children.Add(new Label
            {

                Text = infos.date,
                TextColor = Color.FromHex("#999999"),
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                FontFamily = "Regular"
            }, 2, 3, 0, 1);
            // Body text spans from column 1 to colWidth.Length (columns 1 and 2) and rows 1 to 3
            // (rows 1 and 2), filling the area below the title and date.
            grid.Children.Add(new Label
            {

                Text = infos.infos,
                TextColor = Color.FromHex("#737373"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                FontFamily = "Regular"
            }, 1, colWidth.Length, 1, 3);
            return grid;
        }
        #endregion

        #region LocalRead
        /// <summary>
        /// Copies the first stored user row into the shared userInfos fields and reports whether a
        /// row was found. Copying field by field keeps the same userInfos object that other code
        /// holds. Any exception during the query returns false.
        /// </summary>
        public Boolean LocalReadUserInfos()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            // Each method opens its own connection to the same file in LocalApplicationData. The
            // second argument tells sqlite-net to store DateTime values as ticks, and the using
            // block closes the connection on every return path.
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //找出用户uid，存储用户姓名，存储用户手机号
                    var info = connection.Table<LocalUserInfos>().FirstOrDefault();
                    if (info == null)
                    {
                        return false;
                    }
                    userInfos.uid = info.uid;
                    userInfos.name = info.name;
                    userInfos.phonenum = info.phonenum;
                    userInfos.openid = info.openid;
                    userInfos.headimgurl = info.headimgurl;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns the remaining use count. It returns 0 when there is no row, the count is already
        /// 0, the stored date is earlier than today, or reading fails. validitydate is set from the
        /// row before the check, so even an expired date reaches ReadLocalUSer.
        /// </summary>
        public int DateLimitRead()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    var info = connection.Table<DateLimitInfos>().FirstOrDefault();
                    if (info == null)
                    {
                        return 0;
                    }
                    string sdate = info.date;
                    string ndate = DateTime.Now.ToShortDateString().ToString();
                    DateTime dt = Convert.ToDateTime(sdate);
                    DateTime date = Convert.ToDateTime(ndate);
                    int ntime = info.usetime;
                    validitydate = info.date;
                    // Uses the same day-level comparison as ReadLocalUSer, so an expiry equal to
                    // today still returns the count.
                    if (ntime == 0 || dt < date) { return 0; }
                    return ntime;
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Returns the persisted cookie string, or null for an empty table or any error;
        /// ReadLoalCookie treats null as no session.
        /// </summary>
        public string LocalcookieRead()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //读取cookie
                    var info = connection.Table<Localaccess_tokenInfos>().FirstOrDefault();
                    if (info == null)
                    {
                        return null;
                    }
                    return info.cookieContainer;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Copies every stored notice into a list of objects. An empty table gives an empty list,
        /// while an error during reading gives null.
        /// </summary>
        public List<Object> LocalmessageRead()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //读取公告
                    var info = connection.Table<BroadcastInfos>();
                    if (info == null)
                    {
                        return null;
                    }
                    List<Object> list = new List<Object>();
                    // Enumerating the query is what runs it, so read errors surface here and fall
                    // into the catch.
                    foreach (var item in info)
                    {
                        list.Add(item);
                    }
                    return list;
                }
                catch
                {
                    return null;
                }
            }
        }
        #endregion

        #region LocalWrite
        /// <summary>
        /// Replaces the user table with the given rows and reports whether at least one was
        /// inserted. Dropping first means rows from earlier logins cannot collide with the new
        /// primary key. An empty list inserts nothing and returns false.
        /// </summary>
        public Boolean LocalWriteUserInfos(List<Object> list)
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //先丢弃数据库，再新建数据库，并准备写入数据
                    connection.DropTable<LocalUserInfos>();
                    // CreateTable must follow DropTable so the insert targets a fresh, empty
                    // table; without it the insert after the drop would have no table to write to.
                    connection.CreateTable<LocalUserInfos>();
                    //若写入数据成功，返回true.
                    if (connection.InsertAll(list) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Stores the counter and expiry as the only row of the limit table. ReadLocalUSer calls it
        /// after each consumed use, and Server_accountLogin calls it after a successful login.
        /// </summary>
        public Boolean DateLimitWrite(int time, string date)
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //先丢弃数据库，再新建数据库，并准备写入数据
                    connection.DropTable<DateLimitInfos>();
                    connection.CreateTable<DateLimitInfos>();
                    List<Object> list = new List<Object>
                    {
                        new DateLimitInfos
                        {
                            date = date,
                            usetime = time
                        }
                    };
                    //若写入数据成功，返回true.
                    if (connection.InsertAll(list) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Drops the user table, so the next LocalReadUserInfos returns false and the next
        /// ReadLocalUSer clears Operuse. Errors are ignored.
        /// </summary>
        public void LocalDropInfos()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //丢弃用户信息
                    connection.DropTable<LocalUserInfos>();
                }
                catch
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Persists the session cookie as the single row of its table, with the cookie string
        /// itself as the primary key. Errors are written to the console and return false.
        /// </summary>
        public Boolean LocalcookieWrite(string cookie)
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //先丢弃数据库，再新建数据库，并准备写入数据
                    connection.DropTable<Localaccess_tokenInfos>();
                    connection.CreateTable<Localaccess_tokenInfos>();
                    List<Object> list = new List<Object>
                    {
                        new Localaccess_tokenInfos
                        {
                            cookieContainer  = cookie
                        }
                    };
                    //若写入数据成功，返回true.
                    if (connection.InsertAll(list) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    return false;
                }
            }
        }
        /// <summary>
        /// Appends rows to the notice table without dropping it, creating the table only if it does
        /// not exist; Server_Message clears it first with LocalDropmessage. A row whose id is
        /// already stored makes InsertAll throw, which is logged and returns false.
        /// </summary>
        public Boolean LocalmessageWrite(List<Object> list)
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    connection.CreateTable<BroadcastInfos>();
                    //若写入数据成功，返回true.
                    if (connection.InsertAll(list) > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks the server to send a verification code to the number. Only a parsed reply with
        /// returncode 0 counts as success, and a null parse result returns false.
        /// </summary>
        public Boolean Server_phone(string phonenum)
        {
            string postDataStr = JsonConvert.SerializeObject(new MobileVerifiCodeModel
            {
                mobile = phonenum
            });
            // The timeout is given in seconds and MyHttp multiplies it by 1000, so 10 becomes a
            // 10000 ms request timeout. This POST gets the api-version header because it is not
            // the account-login path.
            ResultMsg result = JsonConvert.DeserializeObject<ResultMsg>(MyHttp("POST", "api/MobileVerificationCode", postDataStr, 10));
            if (result == null)
            {
                return false;
            }
            string val = result.returncode.ToString();
            if (val == null || val != "0")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 账户登录
        /// </summary>
        /// <param name="model"></param>
        /// <param name="third"></param>
        /// <returns></returns>
        public Boolean Server_accountLogin(SimpleLoginModel model, ThirdUserInfoModel third)
        {
            try
            {

                // The Wechat path passes the same profile it already placed in the model. The
                // phone path passes null and leaves third_user as it was set on the model.
                if (third != null)
                {
                    model.third_user = third;
                }
                string postDataStr = JsonConvert.SerializeObject(model);
                // For this path MyHttp sets LocalCookie from the session cookie in the response,
                // which is why LocalCookie is saved right after the code checks below.
                ResultMsg result = JsonConvert.DeserializeObject<ResultMsg>(MyHttp("POST", "api/AccountLogin", postDataStr, 10));
                // returncode 10002 shows a message and fails, and 10003 fails silently. Every
                // other code, including non-zero ones not listed, continues as a success and
                // relies on data holding uid and validitydate.
                if (result.returncode.ToString() == "10002")
                {
                    MyTool.ToastShort("验证码错误");
                    return false;
                }
                else if (result.returncode.ToString() == "10003")
                {
                    return false;
                }
                // The cookie is saved before data is parsed, so if parsing then throws, the new
                // cookie is already stored while the method returns false.
                LocalcookieWrite(LocalCookie);
                // data arrives as a parsed JSON token; converting it to text and parsing it again
                // yields a JObject for field lookups. A missing uid or validitydate throws and
                // ends in the catch.
                JObject job = (JObject)JsonConvert.DeserializeObject(result.data.ToString());
                userInfos.uid = job["uid"].ToString();
                validitydate = job["validitydate"].ToString();
                // The stored user row combines the server's uid with the name, avatar and phone
                // fields set earlier by Server_phonever or WxtoServer.
                List<Object> userlist = new List<Object>
                {
                    new LocalUserInfos
                    {
                        uid = userInfos.uid,
                        name = userInfos.name,
                        openid = userInfos.openid,
                        headimgurl = userInfos.headimgurl,
                        phonenum = userInfos.phonenum
                    }
                };
                LocalWriteUserInfos(userlist);
                // A successful login resets the use counter to 100 with the server's expiry. Each
                // later ReadLocalUSer with a valid state lowers it by one, so 100 such calls bring
                // it to 0, after which DateLimitRead returns 0 and Operuse is cleared.
                DateLimitWrite(100 , validitydate);
                Deviceusagetime = 100;
                return true;
            }
            catch
            {
                MyTool.ToastLong("服务器出错！请检查网络状态");
                return false;
            }
        }
        /// <summary>
        /// 获取公告
        /// </summary>
        public int Server_Message()
        {
            try
            {
                string postDataStr = "";
                // In MyHttp a GET always carries LocalCookie, whatever is passed as the last
                // argument.
                string result = MyHttp("GET", "api/BRIRATECNotice", postDataStr, 10, LocalCookie);
                if (result == "") { return -1; }
                ResultMsg message = JsonConvert.DeserializeObject<ResultMsg>(result);
                if (message.returncode != 0)
                {
                    return 0;
                }
                // Parsing happens before the drop, so a list that cannot be parsed leaves the old
                // notices in place.
                List<ServerInfos> MesList = JsonConvert.DeserializeObject<List<ServerInfos>>(message.data.ToString());
                // The table is dropped once, and each notice is then written in its own call,
                // which recreates the table on the first insert. A failing insert skips only that
                // notice.
                LocalDropmessage();
                foreach (var infos in MesList)
                {
                    List<Object> list = new List<Object>
                    {
                        new BroadcastInfos
                        {
                            // The date keeps the first ten characters of starttime, which is the
                            // date part for a value shaped like yyyy-MM-dd followed by a time. A
                            // start time shorter than ten characters throws here, returning -1
                            // with only the notices written so far.
                            id = infos.id,
                            importance = infos.importance,
                            title = infos.title,
                            infos = infos.body,
                            date = infos.starttime.Substring(0, 10)
                        }
                    };
                    LocalmessageWrite(list);
                }
                return 1;
            }
            catch
            {
                MyTool.ToastLong("服务器出错！请检查网络状态");
                return -1;
            }
        }
        /// <summary>
        /// 用户登出
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Boolean Server_Logout(UserId obj)
        {
            // Success is decided by a code field inside data being the text 200, not by
            // returncode. An empty response returns false, while a reply without data or code
            // throws to the caller, since nothing here catches.
            string postDataStr = JsonConvert.SerializeObject(obj);
            string result = MyHttp("POST", "api/Logout", postDataStr, 10);
            if (result == "") { return false; }
            ResultMsg message = JsonConvert.DeserializeObject<ResultMsg>(result);
            var json = message.data.ToString();
            JObject jo = (JObject)JsonConvert.DeserializeObject(json);
            var res = jo["code"].ToString();
            if (res == "200")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Logs in with a phone number and verification code. Before the request, the display name
        /// and phone text are built from the last four characters; for example, a number ending in
        /// 1234 gives a name and a phone text that both end in 1234. A number shorter than four
        /// characters makes Substring throw.
        /// </summary>
        public Boolean Server_phonever(string phonenum, string phonever)
        {
            AccountLoginTypeEnum AccountLoginType = AccountLoginTypeEnum.mobile;
            ThirdUserInfoModel third = null;
            SimpleLoginModel simple = new SimpleLoginModel
            {
                account = phonenum,
                login_type = AccountLoginType,
                third_user = third,
                validate_code = phonever
            };
            userInfos.headimgurl = null;
            userInfos.name = "手机用户" + phonenum.Substring(phonenum.Length - 4);
            userInfos.openid = null;
            userInfos.phonenum = "手机尾号:" + phonenum.Substring(phonenum.Length - 4);
            return Server_accountLogin(simple, null);
        }
        /// <summary>
        /// Takes the JSON returned by the Wechat code exchange, reads access_token and openid,
        /// fetches the Wechat profile and logs in with it.
        /// </summary>
        public SimpleLoginModel WxtoServer(string result)
        {
            try
            {
                JObject job = (JObject)JsonConvert.DeserializeObject(result);
                string access_token = job["access_token"].ToString();
                string openId = job["openid"].ToString();
                // If the profile request fails, it returns an empty string, parsing gives no
                // object, and the field lookups below throw, ending in the catch with null.
                job = (JObject)JsonConvert.DeserializeObject(GetWechatUserInfos(access_token, openId));
                ThirdUserInfoModel third = new ThirdUserInfoModel
                {
                    openid = job["openid"].ToString(),
                    nickname = job["nickname"].ToString(),
                    sex = job["sex"].ToString(),
                    province = job["province"].ToString(),
                    city = job["city"].ToString(),
                    country = job["country"].ToString(),
                    headimgurl = job["headimgurl"].ToString(),
                    privilege = job["privilege"].ToString(),
                    unionid = job["unionid"].ToString(),
                    access_token = access_token
                };
                AccountLoginTypeEnum AccountLoginType = AccountLoginTypeEnum.wechat;
                SimpleLoginModel simple = new SimpleLoginModel
                {
                    account = openId,
                    login_type = AccountLoginType,
                    third_user = third
                };
                // These fields must be set before the call, because Server_accountLogin copies
                // userInfos into the stored user row.
                userInfos.headimgurl = job["headimgurl"].ToString();
                userInfos.name = job["nickname"].ToString();
                userInfos.openid = job["openid"].ToString();
                userInfos.phonenum = "手机尾号:" + "暂无";
                // Null when the server refuses the login, or when parsing or the user-info call throws.
                return Server_accountLogin(simple, third) ? simple : null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Drops the whole notice table, ignoring errors. Server_Message calls it before writing
        /// the new list.
        /// </summary>
        public void LocalDropmessage()
        {
            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sqlite.db3");
            using (var connection = new SQLiteConnection(databasePath, true))
            {
                try
                {
                    //丢弃公告
                    connection.DropTable<BroadcastInfos>();
                }
                catch
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 获取微信用户信息
        /// </summary>
        /// <param name="ACCESS_TOKEN"></param>
        /// <param name="OPENID"></param>
        /// <returns></returns>
        public string GetWechatUserInfos(string ACCESS_TOKEN, string OPENID)
        {
            // Returns the trimmed body, or an empty string on any error, since every exception
            // below is caught and only logged.
            string url = "https://api.weixin.qq.com/sns/userinfo?access_token=" + ACCESS_TOKEN + "&openid=" + OPENID;
            string strResponseValue = "";

            HttpWebRequest mobjHttPWebRequest = null;
            HttpWebResponse mobjHttPWebResponse = null;

            try
            {
                mobjHttPWebRequest = (HttpWebRequest)WebRequest.Create(url);
                mobjHttPWebRequest.Method = "GET";
                // The timeout is in milliseconds, so this is 10 seconds.
                mobjHttPWebRequest.Timeout = 10000;
                mobjHttPWebRequest.ContentType = "application/json";

                mobjHttPWebResponse = (HttpWebResponse)mobjHttPWebRequest.GetResponse();

                StreamReader objResponseReader = new StreamReader(mobjHttPWebResponse.GetResponseStream(), Encoding.UTF8);
                strResponseValue = objResponseReader.ReadToEnd().Trim();
                objResponseReader.Close();

            }
            catch (ThreadAbortException ex)
            {
                System.Console.WriteLine("HttpServiceThread - caught ThreadAbortException - resetting.");
                System.Console.WriteLine("Exception message: {0}", ex.Message);

            }
            catch (WebException webEx)
            {
                System.Console.WriteLine("HttpService", webEx.ToString());
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                {
                    System.Console.WriteLine("HttpServiceStatusCode : " + ((HttpWebResponse)webEx.Response).StatusCode);
                    System.Console.WriteLine("HttpServiceStatusDescription : " + ((HttpWebResponse)webEx.Response).StatusDescription);
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("HttpService", ex.ToString());

            }
            finally
            {
                // The finally block closes the response and aborts the request whether or not
                // reading succeeded.
                if (mobjHttPWebResponse != null)
                {
                    mobjHttPWebResponse.Close();
                }

                if (mobjHttPWebRequest != null)
                {
                    mobjHttPWebRequest.Abort();
                }
            }

            return strResponseValue;
        }
        /// <summary>
        /// Sends one request to mIpUrl plus url and returns the trimmed response body, or an empty
        /// string after any error, which callers use to detect failure. Only GET is handled
        /// separately; every other method takes the second branch, and only POST writes a body.
        /// </summary>
        public string MyHttp(string Method, string url, string postData, int timeout, string strCookie = null)
        {
            string responseValue = "";
            string serverUrl = mIpUrl;
            url = serverUrl + url;

            HttpWebRequest webRequest = null;
            HttpWebResponse webResponse = null;
            Cookie cookies = null;

            try
            {
                if (Method == "GET")
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.Method = Method;
                    // timeout is in seconds, so 10 becomes 10000 ms.
                    webRequest.Timeout = timeout * 1000;

                    // GET always sends LocalCookie; strCookie is not read on this branch.
                    webRequest.Headers.Add("Cookie", LocalCookie);
                    webResponse = (HttpWebResponse)webRequest.GetResponse();

                    StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);
                    responseValue = sr.ReadToEnd().Trim();
                    sr.Close();
                }
                else
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.Method = Method;
                    webRequest.Timeout = timeout * 1000;
                    webRequest.ContentType = "application/json";
                    // On this branch the header is added only when strCookie is non-null, yet the
                    // value sent is LocalCookie, so strCookie acts only as a switch.
                    if (strCookie != null)
                    {
                        webRequest.Headers.Add("Cookie", LocalCookie);
                    }

                    if (Method == "POST")
                    {
                        // Every POST except account login carries api-version 2.
                        if (url != serverUrl + "api/AccountLogin")
                        {
                            webRequest.Headers.Add("api-version", "2");
                        }
                        // ContentLength must match the UTF-8 byte count, not the character count;
                        // for example, a two-character Chinese string is 6 bytes.
                        byte[] bs = Encoding.UTF8.GetBytes(postData);
                        webRequest.ContentLength = bs.Length;
                        Stream reqStream = webRequest.GetRequestStream();
                        reqStream.Write(bs, 0, bs.Length);
                        reqStream.Flush();
                        reqStream.Close();
                    }
                    // HttpWebRequest fills the response's Cookies collection only when a
                    // CookieContainer is set, so account login needs one in order to read the
                    // session cookie afterwards.
                    if (url == serverUrl + "api/AccountLogin")
                    {
                        webRequest.CookieContainer = new CookieContainer();
                    }

                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    StreamReader objResponseReader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);
                    responseValue = objResponseReader.ReadToEnd().Trim();
                    objResponseReader.Close();

                    if (url == serverUrl + "api/AccountLogin")
                    {
                        // Rebuilds the cookie in name=value form for later request headers. If the
                        // response has no session cookie, reading Value throws, LocalCookie keeps
                        // its old value, and the body already read is still returned.
                        cookies = webResponse.Cookies["session"];
                        LocalCookie = "session" + "=" + cookies.Value;
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                System.Console.WriteLine("HttpServiceThread - caught ThreadAbortException - resetting.");
                System.Console.WriteLine("Exception message: {0}", ex.Message);

            }
            catch (WebException webEx)
            {
                Console.WriteLine("HttpService", webEx.ToString());
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                {
                    Console.WriteLine("HttpServiceStatusCode : " + ((HttpWebResponse)webEx.Response).StatusCode);
                    Console.WriteLine("HttpServiceStatusDescription : " + ((HttpWebResponse)webEx.Response).StatusDescription);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("HttpService", ex.ToString());
            }
            finally
            {
                // Closing the response and aborting the request run on every path, including after
                // the catch blocks.
                if (webResponse != null)
                {
                    webResponse.Close();
                }

                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }

            return responseValue;
        }

        #region Enum
        /// <summary>
        /// Login types sent in SimpleLoginModel.login_type. Values run from 0 to 3 for mobile
        /// through weibo, then jump to 5 for google, with facebook 6 and twitter 7; Json.NET writes
        /// them as these numbers by default.
        /// </summary>
        public enum AccountLoginTypeEnum
        {
            mobile,//手机号码登录
            email,//邮箱登录
            wechat,//微信登录
            weibo,//微博登录
            google = 5,//google+登录
            facebook,//facebook登录
            twitter,//twitter登录
        }
        #endregion

        #region Model
        public class MobileVerifiCodeModel
        {
            public string mobile { get; set; }
        }
        public class MobileVerifiCodeGetModel
        {
            public string mobile { get; set; }
            public string code { get; set; }
        }
        /// <summary>
        /// Common reply envelope. Server_phone and Server_Message compare returncode with 0, and
        /// data holds a payload that callers convert to text and parse again.
        /// </summary>
        public class ResultMsg
        {
            public int returncode { get; set; }
            public string returnmsg { get; set; }
            public object data { get; set; }
        }
        public class UserId
        {
            public string Uid { get; set; }
        }
        public class UserInfos
        {
            public string Uid { get; set; }
            public string Name { get; set; }
            public string headimgurl { get; set; }
            public string Phonenum { get; set; }
        }
        /// <summary>
        /// Login request body; the DataAnnotations attributes describe limits, but nothing in this
        /// class validates them before serializing.
        /// </summary>
        public class SimpleLoginModel
        {
            /// <summary>
            /// 账号
            /// </summary>
            [Required]
            [StringLength(100)]
            public string account { get; set; }
            /// <summary>
            /// 验证码
            /// </summary>
            [StringLength(100)]
            public string validate_code { get; set; }
            /// <summary>
            /// 账号登录类型
            /// </summary>
            [Required]
            public AccountLoginTypeEnum login_type { get; set; }
            /// <summary>
            /// 第三方账户登录信息（账户登录类型为第三方时需要）
            /// </summary>
            public ThirdUserInfoModel third_user { get; set; }
        }
        /// <summary>
        /// Wechat profile sent with a third-party login; WxtoServer fills every field from the
        /// profile reply and the access token.
        /// </summary>
        public class ThirdUserInfoModel
        {
            /// <summary>
            /// 第三方开放ID
            /// </summary>
            [Required]
            [StringLength(100)]
            public string openid { get; set; }
            /// <summary>
            /// 第三方账户昵称
            /// </summary>
            [StringLength(255)]
            public string nickname { get; set; }
            /// <summary>
            /// 性别  男1  女2
            /// </summary>
            [StringLength(50)]
            public string sex { get; set; }
            /// <summary>
            /// 省份
            /// </summary>
            [StringLength(50)]
            public string province { get; set; }
            /// <summary>
            /// 城市
            /// </summary>
            [StringLength(50)]
            public string city { get; set; }
            /// <summary>
            /// 国家
            /// </summary>
            [StringLength(50)]
            public string country { get; set; }
            /// <summary>
            /// 头像url
            /// </summary>
            [StringLength(255)]
            public string headimgurl { get; set; }
            /// <summary>
            /// 用户特权信息，json数组，如微信沃卡用户为
            /// </summary>
            [StringLength(255)]
            public string privilege { get; set; }
            /// <summary>
            /// 开放平台唯一标识
            /// </summary>
            [StringLength(255)]
            public string unionid { get; set; }
            /// <summary>
            /// 第三方授权码
            /// </summary>
            [Required]
            [StringLength(255)]
            public string access_token { get; set; }
        }
        /// <summary>
        /// Notice as returned by the server. Server_Message copies id, importance, title, body and
        /// the date part of starttime into BroadcastInfos and does not store the rest.
        /// </summary>
        public class ServerInfos
        {
            public string id { get; set; }
            public string title { get; set; }
            public string body { get; set; }
            public string image { get; set; }
            public string starttime { get; set; }
            public string endtime { get; set; }
            public string golfcoursecode { get; set; }
            public string status { get; set; }
            public string importance { get; set; }
        }
        #endregion

        /// <summary>
        /// Static method that exchanges a Wechat authorization code for a token reply and returns
        /// the trimmed body, or an empty string on failure, after broadcasting it.
        /// </summary>
        public static string GetWechatUseraccess_token(string appID, string appSecret, string code)
        {
            string url = "https://api.weixin.qq.com/sns/oauth2/access_token?appid=" + appID + "&secret=" + appSecret + "&code=" + code + "&grant_type=authorization_code";
            string strResponseValue = "";

            HttpWebRequest mobjHttPWebRequest = null;
            HttpWebResponse mobjHttPWebResponse = null;

            try
            {
                mobjHttPWebRequest = (HttpWebRequest)WebRequest.Create(url);
                mobjHttPWebRequest.Method = "GET";
                mobjHttPWebRequest.Timeout = 10000;
                mobjHttPWebRequest.ContentType = "application/json";

                mobjHttPWebResponse = (HttpWebResponse)mobjHttPWebRequest.GetResponse();

                StreamReader objResponseReader = new StreamReader(mobjHttPWebResponse.GetResponseStream(), Encoding.UTF8);
                strResponseValue = objResponseReader.ReadToEnd().Trim();
                objResponseReader.Close();

            }
            catch (ThreadAbortException ex)
            {
                System.Console.WriteLine("HttpServiceThread - caught ThreadAbortException - resetting.");
                System.Console.WriteLine("Exception message: {0}", ex.Message);

            }
            catch (WebException webEx)
            {
                System.Console.WriteLine("HttpService", webEx.ToString());
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                {
                    System.Console.WriteLine("HttpServiceStatusCode : " + ((HttpWebResponse)webEx.Response).StatusCode);
                    System.Console.WriteLine("HttpServiceStatusDescription : " + ((HttpWebResponse)webEx.Response).StatusDescription);
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("HttpService", ex.ToString());

            }
            finally
            {
                if (mobjHttPWebResponse != null)
                {
                    mobjHttPWebResponse.Close();
                }

                if (mobjHttPWebRequest != null)
                {
                    mobjHttPWebRequest.Abort();
                }
            }
            // The LoginSuccess message is sent even when the request failed, so subscribers can
            // receive an empty string as its argument.
            MessagingCenter.Send(new object(), "LoginSuccess", strResponseValue);
            return strResponseValue;
        }
    }

    #region LocalModel
    /// <summary>
    /// SQLite row for the logged-in user. LocalWriteUserInfos drops and rewrites the table on each
    /// login, so it holds only that login's rows.
    /// </summary>
    public class LocalUserInfos
    {
        [PrimaryKey]
        public string uid { get; set; }
        public string name { get; set; }
        public string headimgurl { get; set; }
        public string phonenum { get; set; }
        public string openid { get; set; }
    }

    /// <summary>
    /// Single-row table holding the session cookie text as its own primary key.
    /// </summary>
    public class Localaccess_tokenInfos
    {
        [PrimaryKey]
        public string cookieContainer { get; set; }
    }
    /// <summary>
    /// Single-row table with the remaining use count and the expiry date string. The count is the
    /// primary key, and DateLimitWrite replaces the table on each change.
    /// </summary>
    public class DateLimitInfos
    {
        [PrimaryKey]
        public int usetime { get; set; }
        public string date { get; set; }
    }
    /// <summary>
    /// Stored notice shown by GridMessage. id is the primary key, so an id repeated within one
    /// refresh is rejected on insert.
    /// </summary>
    public class BroadcastInfos
    {
        [PrimaryKey]
        public string id { get; set; }
        public string importance { get; set; }
        public string title { get; set; }
        public string infos { get; set; }
        public string date { get; set; }
    }
    /// <summary>
    /// Holds an expiry date string as its only property.
    /// </summary>
    public class ValidityPeriod
    {
        public string Validitydate { get; set; }
    }
    #endregion
}
