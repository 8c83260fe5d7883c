/*
 * Carries PageCanvas from login through page navigation, map touch gestures and court data upkeep.
 * Each ToPage* method hides the map grid and pushes a new page on the main thread without
 * animation, dropping any exception from the push. Opening a court's detail starts
 * CheckCourtDataLoadOrDown_Sub on a worker thread; it compares local and server package versions
 * and either loads or asks through DlgShowInfo, whose answer returns to DlgShowInfoReturn to
 * download, unzip and load. Loads share a lock and start GetHolePosBegin only on success. Touch
 * handlers share fields where -1 marks an empty finger slot and mIdFirst owns panning.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;
using System.Timers;
using System.Collections.Generic;

using Plugin.Geolocator;
using Xamarin.Essentials;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;

using SkiaSharp;
using SQLite;

namespace WelreTix
{
    public partial class PageCanvas : DlgShowInfo.IDlgCallback
    {

        /// <summary>
        /// Runs once per login: the mbLoginOk guard ignores repeat calls until ToPageLogin clears
        /// it. It stores the cookie, user and end date (also kept as yyyy-MM-dd text for the detail
        /// and user pages), starts GetWebUserLimit on its own thread, queues location start on the
        /// main thread, on Android starts the track thread and the APK check, and opens the
        /// province list.
        /// </summary>
        public void LoginOK(string sLocalCookie, LocalUserInfos userInfo, DateTime endDate)
        {
            if (mbLoginOk)
            {
                return;
            }
            mbLoginOk = true;

            LocalCookie = sLocalCookie; //初始登录返回的 Cookie 存放到 PageCanvas
            mUserInfo = userInfo;
            mEndDate = endDate;
            mCourtEndDate = mEndDate.ToString("yyyy-MM-dd");

            Thread thGetWebUserLimit = new Thread(GetWebUserLimit);
            thGetWebUserLimit.Start();

            //其他线程（例如：定位）回来才能进行这一段操作
            Device.BeginInvokeOnMainThread(() =>
            {
                BeginLocation();

            });

            //安卓手机打开时如果之前记录过骑行轨迹并确认过记录则自动按以前记录的轨迹继续记录
            if (Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                Thread thTrack = new Thread(TrackBegin);
                thTrack.Start();
            }

            ToPageProvinceList();

            if (Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                // 检查版本并更新
                Thread thCheck_DownApk = new Thread(Check_DownApk);
                thCheck_DownApk.Start();
            }

        }

        //开始获取定位
        private void BeginLocation()
        {
            // Only broadcasts three MessagingCenter keys; nothing here waits for a reply, so
            // LoginOK carries on at once.
            MessagingCenter.Send<object>(new object(), "BeginLocation");
            MessagingCenter.Send<string>("", "BeginVoicePermission");
            MessagingCenter.Send<string>("", "BeginVoice");
        }


        //检查版本并更新 Android版本
        private void Check_DownApk()
        {
            // No IInstallApk registered on this platform means no version check at all.
            IInstallApk installer = DependencyService.Get<IInstallApk>();
            if (installer == null)
            {
                return;
            }

            // 读取 apk 的版本 并 从URL读取 服务器上 apk的版本
            string sAppVer = installer.GetVersionName();
            string sAppVerURL = HttpWeb.HttpGet(mUrlApkVer);

            // 转换成可比较大小的整数
            int iAppVer = 0;
            int iAppVerURL = 0;
            int.TryParse(sAppVer, out iAppVer);
            int.TryParse(sAppVerURL, out iAppVerURL);

            // 如果检查到服务器上的 apk 比现在的版本高则弹出下载页面
            if (iAppVer < iAppVerURL)
            {
                // This method runs on a worker thread, so the push is marshalled to the main
                // thread; exceptions from the push are dropped.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        PageDownApk pageDownApk = new PageDownApk();
                        pageDownApk.mPageCanvas = this;
                        await this.Navigation.PushAsync(pageDownApk, false);

                    }
                    catch (Exception)
                    {

                    }
                });
            }
        }

        //获取球场（课程）使用期限
        private void GetWebUserLimit()
        {
            // Skipped without a cookie. The server data is written to UserCourseV2.b only when it
            // differs from ms_User_Limit, so an unchanged reply costs no file write; an empty
            // reply or non-zero returncode leaves both as they were.
            if ((LocalCookie != null) && (LocalCookie != ""))
            {
                string htmlUserCenter = mPageUserBase.MyHttp("GET", "api/WelreTixCourseV2", "", 10, LocalCookie);
                if (htmlUserCenter != "")
                {
                    ResultMsg resultMsg = JsonConvert.DeserializeObject<ResultMsg>(htmlUserCenter);
                    if (resultMsg.returncode == 0)
                    {
                        string sUserCourseV2 = resultMsg.data.ToString();
                        if (sUserCourseV2 != ms_User_Limit)
                        {
                            ms_User_Limit = sUserCourseV2;
                            string sF_UserCourse = Path.Combine(mLocalAppDataPath, "UserCourseV2.b");
                            MyTool.LocalWriteData(sUserCourseV2, sF_UserCourse);
                        }

                    }
                }
            }

        }

        public void ToPageProvinceList()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageProvinceList pageProvinceList = new PageProvinceList();
                    pageProvinceList.mPageCanvas = this;
                    await this.Navigation.PushAsync(pageProvinceList, false);

                }
                catch (Exception)
                {

                }
            });
        }

        public void ToPageAreaList(string province = "")
        {
            // An empty argument keeps the previously chosen province, so callers coming back to
            // the list can pass nothing.
            if (province != "")
            {
                mProvinceName = province;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageAreaList pageAreaList = new PageAreaList();
                    pageAreaList.mPageCanvas = this;
                    pageAreaList.mProvince = mProvinceName;
                    // This flag is the only difference from ToPageAreaList_FromCourtList, which
                    // sets it to true.
                    pageAreaList.mbFromCourtList = false;
                    await this.Navigation.PushAsync(pageAreaList, false);

                }
                catch (Exception)
                {

                }
            });
        }

        public void ToPageAreaList_FromCourtList(string province = "")
        {
            if (province != "")
            {
                mProvinceName = province;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageAreaList pageAreaList = new PageAreaList();
                    pageAreaList.mPageCanvas = this;
                    pageAreaList.mProvince = mProvinceName;
                    pageAreaList.mbFromCourtList = true;

                    await this.Navigation.PushAsync(pageAreaList, false);

                }
                catch (Exception)
                {

                }
            });
        }

        public void ToPageCourtList(string province = "", string areaName = "")
        {
            if (province != "")
            {
                mProvinceName = province;
            }

            // Province and area each fall back to the stored value when passed empty; the court
            // list also receives the login cookie for its own requests.
            if (areaName != "")
            {
                mAreaName = areaName;
            }

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageCourtList pageCourtList = new PageCourtList();
                    pageCourtList.mPageCanvas = this;
                    pageCourtList.mProvinceName = mProvinceName;
                    pageCourtList.mAreaName = mAreaName;
                    pageCourtList.LocalCookie = LocalCookie;

                    await this.Navigation.PushAsync(pageCourtList, false);

                }
                catch (Exception)
                {

                }
            });
        }

        public void ToPageCourtDetail_FromCourtList(string courtId, string courtName, string endDate, bool bFromProvinceList = false)
        {
            // The ids are stored before the main-thread work and the worker thread are queued, so
            // both read this court rather than the previous one.
            mCourtId = courtId;
            mCourtName = courtName;


            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    // A new detail page is made each time and kept in mPageCourtDetail, because
                    // Download and the load-failure path report to whichever detail page is
                    // current.
                    mPageCourtDetail = null;
                    mPageCourtDetail = new PageCourtDetail();
                    mPageCourtDetail.mPageCanvas = this;
                    mPageCourtDetail.mCourtId = mCourtId;
                    mPageCourtDetail.mCourtName = mCourtName;
                    mPageCourtDetail.mCourtEndDate = mCourtEndDate;
                    mPageCourtDetail.mbFromCanvas = false;
                    mPageCourtDetail.mbFromProvinceList = bFromProvinceList;
                    mbFromProvinceList = bFromProvinceList;

                    // 加载了该场
                    if (mCourtId_DataLoaded == mCourtId)
                    {
                        if (mbLoadingData)
                        {
                            mPageCourtDetail.mbBackToCourtListButtonVisible = false;
                        }
                        else
                        {
                            mPageCourtDetail.mbBackToCourtListButtonVisible = true;
                        }

                        if (mStepShowMain >= 2)
                        {
                            mPageCourtDetail.mbToThisCourtButtonVisible = true;
                        }
                        else
                        {
                            mPageCourtDetail.mbToThisCourtButtonVisible = false;
                        }
                    }
                    else
                    {
                        mPageCourtDetail.mbBackToCourtListButtonVisible = true;
                        mPageCourtDetail.mbToThisCourtButtonVisible = false;
                    }

                    await this.Navigation.PushAsync(mPageCourtDetail, false);

                }
                catch (Exception)
                {

                }
            });


            // The version check starts only when no load is running and this court differs from
            // the loaded one; reopening the loaded court, or opening any court during a load,
            // skips it.
            if (!mbLoadingData)
            {
                if ((mCourtId_DataLoaded == "") ||
                    (mCourtId_DataLoaded != mCourtId))
                {

                    Thread thCourtId = new Thread(CheckCourtDataLoadOrDown_Sub);
                    thCourtId.Start();
                }
            }
        }

        /// <summary>
        /// Same detail page as from the court list, but the court ids are not compared: the button
        /// rules use mbLoadingData and mStepShowMain directly, and mbFromProvinceList is carried
        /// over from the last list visit.
        /// </summary>
        public void ToPageCourtDetail_FromCanvas()
        {

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    mPageCourtDetail = null;
                    mPageCourtDetail = new PageCourtDetail();
                    mPageCourtDetail.mPageCanvas = this;
                    mPageCourtDetail.mCourtId = mCourtId;
                    mPageCourtDetail.mCourtName = mCourtName;
                    mPageCourtDetail.mCourtEndDate = mCourtEndDate;
                    mPageCourtDetail.mbFromCanvas = true;
                    mPageCourtDetail.mbFromProvinceList = mbFromProvinceList;

                    if (mbLoadingData)
                    {
                        mPageCourtDetail.mbBackToCourtListButtonVisible = false;
                    }
                    else
                    {
                        mPageCourtDetail.mbBackToCourtListButtonVisible = true;
                    }

                    if (mStepShowMain >= 2)
                    {
                        mPageCourtDetail.mbToThisCourtButtonVisible = true;
                    }
                    else
                    {
                        mPageCourtDetail.mbToThisCourtButtonVisible = false;
                    }

                    await this.Navigation.PushAsync(mPageCourtDetail, false);

                }
                catch (Exception)
                {

                }
            });

            // 开始定位修改成强制在 Courtdetail 页面显示 并 点击【到我这里】
            string sPrevCourt = "0,0";
            // Overwrites prevCourtHole.b with the fixed text 0,0 each time the detail page opens
            // from the canvas.
            string sF_PrevCourt = Path.Combine(mLocalAppDataPath, "prevCourtHole.b");
            MyTool.LocalWriteData(sPrevCourt, sF_PrevCourt);
        }

        public void ToPageLogin()
        {
            // Clearing mbLoginOk lets the next LoginOK run its full setup again.
            mbLoginOk = false;
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageLogin pageLogin = new PageLogin();
                    pageLogin.mPageCanvas = this;
                    pageLogin.mPageUserBase = mPageUserBase;
                    await this.Navigation.PushAsync(pageLogin, false);

                }
                catch (Exception)
                {

                }
            });
        }

        //发现定位位置和球场数据位置无匹配时，显示球场地图画布
        public void SetGridCanvasVisible()
        {
            this.mGridCanvas.IsVisible = true;
        }


        public void ToPageUserCenter()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageUserCenter pageUserCenter = new PageUserCenter();
                    pageUserCenter.mPageCanvas = this;
                    pageUserCenter.mPageUserBase = mPageUserBase;
                    // Name, head image URL and phone come from the static PageUserBase.userInfos,
                    // while mUserInfo is handed over separately.
                    pageUserCenter.mNameUser = PageUserBase.userInfos.name;
                    pageUserCenter.mHeadimgurl = PageUserBase.userInfos.headimgurl;
                    pageUserCenter.mPhonenum = PageUserBase.userInfos.phonenum;
                    pageUserCenter.mUserInfo = mUserInfo;
                    pageUserCenter.mCourtEndDate = mCourtEndDate;

                    await this.Navigation.PushAsync(pageUserCenter, false);

                }
                catch (Exception)
                {

                }
            });
        }
        public void ToPageSetting()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageSetting pageSetting = new PageSetting();
                    pageSetting.mPageCanvas = this;
                    pageSetting.mPageUserBase = mPageUserBase;
                    pageSetting.mNameUser = PageUserBase.userInfos.name;
                    pageSetting.mHeadimgurl = PageUserBase.userInfos.headimgurl;
                    pageSetting.mPhonenum = PageUserBase.userInfos.phonenum;
                    pageSetting.mUserInfo = mUserInfo;

                    await this.Navigation.PushAsync(pageSetting, false);

                }
                catch (Exception)
                {

                }
            });
        }
        public void ToPageScanMark_ShowDetail(string phone, string sCode)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    this.mGridCanvas.IsVisible = false;
                    PageScanMark_ShowDetail pageScanMark_ShowDetail = new PageScanMark_ShowDetail(phone, sCode);
                    pageScanMark_ShowDetail.mPageCanvas = this;


                    await this.Navigation.PushAsync(pageScanMark_ShowDetail, false);

                }
                catch (Exception)
                {

                }
            });

        }

        /// <summary>
        /// The location is multiplied by m_a on both axes before dispatch, so every stored point
        /// and every touch helper works in those scaled units. Cancelled and Exited both end a
        /// finger through TouchCancelled.
        /// </summary>
        void OnTouchEffectAction(object sender, TouchTracking.TouchActionEventArgs args)
        {
            long Id = args.Id;
            Point pp = args.Location;

            pp.X *= m_a;
            pp.Y *= m_a;

            switch (args.Type)
            {
                case TouchTracking.TouchActionType.Pressed:
                    TouchPressed(Id, pp);
                    break;

                case TouchTracking.TouchActionType.Moved:
                    TouchMoving(Id, pp);
                    break;

                case TouchTracking.TouchActionType.Released:
                    TouchReleased(Id);
                    break;
                case TouchTracking.TouchActionType.Cancelled:
                case TouchTracking.TouchActionType.Exited:
                    TouchCancelled(Id);
                    break;
            }
        }

        void TouchPressed(long id, Point pp)
        {

            // A press that CheckButton accepts never starts a gesture, and the finger gets no
            // slot.
            if (CheckButton(pp))
            {
                return;
            }

            // The first finger down claims mIdFirst and fills mPoint0; any other finger fills
            // mPoint1.
            if (mIdFirst == -1L)
            {
                mIdFirst = id;
            }

            if (id == mIdFirst)
            {
                // 获取当前第一根手指位置
                mPoint0 = pp;
            }
            else
            {
                // 获取当前第二根手指位置
                mPoint1 = pp;
            }

            // 两根手指进行处理有了 Locations[0] 和 Locations[1]
            if ((mPoint0.X != -1) && (mPoint1.X != -1) && (mbIsZooming == false))
            {
                // Both slots filled and not yet zooming starts a pinch: panning stops, and the
                // bitmap rectangle and the fingers' bounding box are kept as the reference for
                // Zooming.
                mbIsMoving = false;
                mbIsZooming = true;

                // 两根手指接触屏幕的时候  保存当前显示 bitmap 的矩形范围
                mRectBmpBegin = new SKRect(mRectBmp.Left, mRectBmp.Top, mRectBmp.Right, mRectBmp.Bottom);

                // 以及记录两根手指的矩形范围
                int x0 = (int)mPoint0.X;
                int y0 = (int)mPoint0.Y;
                int x1 = (int)mPoint1.X;
                int y1 = (int)mPoint1.Y;

                // Bounding box of the two fingers: (100,200) and (40,260) give left 40, top 200,
                // right 100, bottom 260.
                int cordLeft = x0;
                if (x1 < cordLeft)
                {
                    cordLeft = x1;
                }

                int cordRight = x0;
                if (x1 > cordRight)
                {
                    cordRight = x1;
                }

                int cordTop = y0;
                if (y1 < cordTop)
                {
                    cordTop = y1;
                }

                int cordBottom = y0;
                if (y1 > cordBottom)
                {
                    cordBottom = y1;
                }

                mRectFinger = new SKRect(cordLeft, cordTop, cordRight, cordBottom);

            }
            else if ((id == mIdFirst) && (mbIsZooming == false))
            {
                // 如果是只有第一根手指进行记录状态
                mbIsMoving = true;
                mbIsZooming = false;

                // Single-finger start: the press point and bitmap rectangle are kept before
                // CheckMidMove runs, as the reference for the later move helpers.
                mPoint0Begin = new Point(pp.X, pp.Y);

                mRectBmpBegin = new SKRect(mRectBmp.Left, mRectBmp.Top, mRectBmp.Right, mRectBmp.Bottom);

                // 检查第一根手指触摸包罗范围
                CheckMidMove();


            }
            else
            {
                // Reached when a finger presses while a pinch is running, such as a third finger.
                // Zooming ends, and since mbIsMoving was cleared when the pinch began, later moves
                // do nothing until a fresh press starts a gesture.
                mbIsZooming = false;
            }
        }

        void TouchMoving(long id, Point pp)
        {

            // 当前手指触摸位置的记录更新 哪根手指 放到 结构的哪个位置为了 处理的算法方便 将第一根手指记录在  Locations[0]。
            if (id == mIdFirst)
            {
                // Points are updated before the mode check, so the zoom and move helpers read the
                // current positions; a pinch takes priority over every single-finger mode.
                mPoint0 = pp;
            }
            else
            {
                mPoint1 = pp;
            }

            if (mbIsZooming)
            {
                Zooming();
            }
            else if (mbIsMoving)
            {

                // 在球 范围里头
                if (mbIsMovingBall)
                {
                    MovingBall();

                    // 从 球落到果岭中心同样是进行球移动计算然后接着继续做画面移动计算  
                    if(mbFromStart2GreenCord)
                    {
                        // When mbFromStart2GreenCord is set after a ball move, the same finger is
                        // released and pressed again at the current point, which clears the move
                        // flags and takes a new start point and bitmap snapshot, so the drag
                        // continues from here as a fresh gesture; clearing the flag afterwards
                        // makes this happen once.
                        TouchReleased(id);
                        TouchPressed(id, pp);
                        mbFromStart2GreenCord = false;
                    }

                }
                // 在易失误区 范围里头
                else if (mbIsMovingMid)
                {
                    MovingWhiteLineN();
                }
                else if(mbIsMovingMidSide)
                {
                    MovingMidSide();
                }
                else
                {
                    MovePic();
                }
            }
        }

        void TouchReleased(long id)
        {

            // Lifting the first finger ends the whole gesture even if a second finger stays down;
            // that finger's later moves update mPoint1 but trigger nothing. Lifting any other
            // finger only empties mPoint1 and stops the pinch, and because mbIsMoving stays false
            // the first finger does not pan until pressed again.
            if (id == mIdFirst)
            {
                // 当前触摸 点的记录 无效
                mPoint0.X = -1;
                mPoint0.Y = -1;

                mbIsZooming = false;

                mbIsMoving = false;
                mbIsMovingMid = false;
                mbIsMovingBall = false;
                mbIsMovingMidSide = false;

                mPoint0Begin.X = -1;
                mPoint0Begin.Y = -1;

                mIdFirst = -1;
            }
            else
            {
                // 当前触摸 点的记录 无效
                mPoint1.X = -1;
                mPoint1.Y = -1;

                mbIsZooming = false;
            }

        }

        void TouchCancelled(long id)
        {
            // Same reset as TouchReleased, used for Cancelled and Exited events.
            if (id == mIdFirst)
            {
                // 当前触摸 点的记录 无效
                mPoint0.X = -1;
                mPoint0.Y = -1;

                mbIsZooming = false;


                mbIsMoving = false;
                mbIsMovingMid = false;
                mbIsMovingBall = false;
                mbIsMovingMidSide = false;

                mPoint0Begin.X = -1;
                mPoint0Begin.Y = -1;

                mIdFirst = -1;
            }
            else
            {
                // 当前触摸 点的记录 无效
                mPoint1.X = -1;
                mPoint1.Y = -1;

                mbIsZooming = false;
            }
        }


        private void CheckCourtDataLoadOrDown_Sub()
        {
            // Runs on a worker thread. The local version is the trimmed text of <courtId>.htm
            // inside the court folder; the server version from api/CoursePkgVer is kept in
            // mVerNewData so ToUnzipSub can record it after a download. A 403 carrying the
            // expired-token message shows a re-login dialog and stops here.
            if (mCourtId == null) { return; }
            mPathCourt = Path.Combine(mLocalAppDataPath, mCourtId);

            String sPath_NowCourtVer = Path.Combine(mPathCourt, mCourtId + ".htm");


            String nowCourtVer = MyTool.LocalReadData(sPath_NowCourtVer).Trim();
            String newCourtVer = "";
            // Cleared first so a failed or empty reply cannot leave the version of an earlier
            // court behind.
            mVerNewData = "";
            if ((LocalCookie != null) && (LocalCookie != ""))
            {
                string htmlCourtDetail = mPageUserBase.MyHttp("GET", "api/CoursePkgVer?uid=" + mCourtId, "", 10, LocalCookie);
                if (htmlCourtDetail != "")
                {
                    ResultMsg resultMsg = JsonConvert.DeserializeObject<ResultMsg>(htmlCourtDetail);
                    if ((resultMsg.returncode == 0) && (resultMsg.data != null))
                    {
                        mVerNewData = resultMsg.data.ToString();
                    }
                    else if ((resultMsg.returncode == 403) && (resultMsg.returnmsg == "请求TOKEN失效或过期"))
                    {
                        DlgShowInfo dlgShowInfo = new DlgShowInfo();
                        dlgShowInfo.BeginShow(this, "提示", "需要重新登录", "", "", "确定", "relogin");
                        return;
                    }

                }
            }
            if (mVerNewData != "")
            {
                newCourtVer = mVerNewData;
            }

            // Local and server both present: compare them. Local only: load unless this court is
            // already loaded. Server only: offer a download. Neither: report that the court has no
            // data.
            if (nowCourtVer != "")
            {
                if (newCourtVer == "")
                {
                    if (mCourtId_DataLoaded != mCourtId)
                    {
                        LoadCourtNow();
                    }
                }
                else
                {
                    long lNowCourtVer = 0;
                    long lNewCourtVer = 0;
                    long.TryParse(nowCourtVer, out lNowCourtVer);
                    long.TryParse(newCourtVer, out lNewCourtVer);

                    // Unparsable text becomes 0. With local 5 and server 7 the update dialog
                    // appears; with local 7 and server 5, or a server value that fails to parse,
                    // the local data loads.
                    if (lNowCourtVer >= lNewCourtVer)
                    {
                        LoadCourtNow();
                    }
                    else
                    {
                        DlgShowInfo dlgShowInfo = new DlgShowInfo();
                        dlgShowInfo.BeginShow(this, "提示", "发现了该球场的新数据", "更新吗？", "取消", "更新", "updatedata");
                    }
                }
            }
            else if (nowCourtVer == "")
            {
                if (newCourtVer == "")
                {
                    DlgShowInfo dlgShowInfo = new DlgShowInfo();
                    dlgShowInfo.BeginShow(this, "提示", "该球场无数据", "", "", "确定", "");
                }
                else if (newCourtVer != "")
                {
                    DlgShowInfo dlgShowInfo = new DlgShowInfo();
                    dlgShowInfo.BeginShow(this, "下载球场数据", "确认下载吗？", "", "取消", "下载", "downcourt");
                }
            }
        }

        private void DownCourt_N()
        {
            // The download runs on its own thread so the dialog callback returns at once.
            Thread thDownCourtN = new Thread(DownCourt_N_Sub);
            thDownCourtN.Start();
        }
        private void DownCourt_N_Sub()
        {
            // Deletes the files directly inside the court folder (creating the folder if missing),
            // downloads the package to a zip there, and unzips only when Download reports success;
            // on failure nothing further happens.
            string urlIpPath = mIpUrl + "api/CourseResourcePkgV2?uid=" + mCourtId;

            // The yyyyMMddHHmmss prefix gives each second a different zip name, so a new download
            // normally starts Download from byte 0.
            string sFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "briratec.zip";

            string mPathName = Path.Combine(mLocalAppDataPath, mCourtId);
            string mPathName_zip = Path.Combine(mPathName, sFileName);


            if (false == Directory.Exists(mPathName))
            {
                Directory.CreateDirectory(mPathName);
            }
            else
            {
                string[] allFile = Directory.GetFiles(mPathName);
                foreach (string file in allFile)
                {
                    File.Delete(file);
                }

                if (File.Exists(mPathName))
                {
                    File.Delete(mPathName);
                    Thread.Sleep(10000);
                }
            }


            if (false == Download(urlIpPath, LocalCookie, mPathName_zip))
            {
                return;
            }

            ToUnzipSub(mPathName_zip);

        }

        public Boolean Download(string url, string LocalCookie, string localfile)
        {
            // Returns true only after the whole response body is written; a zero or unknown
            // content length returns false before any progress is shown, and an exception closes
            // the file and returns false. Progress goes to mPageCourtDetail, so a detail page must
            // exist before this runs.
            Boolean bRet = false;
            long startPosition = 0;      // 上次下载的文件起始位置 ,表示续传 初始默认从0开始
            FileStream writeStream;      // 写入本地文件流对象

            // 判断要下载的文件是否存在   
            if (File.Exists(localfile))
            {
                // OpenWrite starts at position 0, so seeking Length from Current moves to the end
                // of the partial file; the Range header then asks the server for bytes from that
                // same offset.
                writeStream = File.OpenWrite(localfile);         // 存在则打开要下载的文件
                startPosition = writeStream.Length;              // 获取已经下载的长度
                writeStream.Seek(startPosition, SeekOrigin.Current);    // 本地文件写入位置定位
            }
            else
            {
                writeStream = new FileStream(localfile, FileMode.Create);    // 文件不存在则创建一个文件
                startPosition = 0;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url); // 打开网络连接
                request.Timeout = 30000;  // 30s超时

                // 增加Cookie
                request.Headers.Add("Cookie", LocalCookie);

                if (startPosition > 0)
                {
                    request.AddRange((int)startPosition);  //设置Range值,与上面的writeStream.Seek用意相同,是为了定义远程文件读取位置
                }

                WebResponse response = request.GetResponse();  // 向服务器请求,获得服务器回应数据流
                long lTotal = response.ContentLength;

                if (0 >= lTotal)
                {
                    return false;
                }

                mPageCourtDetail.BeginShowProgressBar();

                Stream remoteStream = response.GetResponseStream();    // 读文件流
                long lTotalRealGet = 0;
                byte[] buffer = new byte[1024 * 4];  // 指定缓存的大小
                int readSize = remoteStream.Read(buffer, 0, buffer.Length);  // 读网络文件
                while (readSize > 0)
                {
                    writeStream.Write(buffer, 0, readSize);                // 写入本地文件
                    lTotalRealGet += readSize;

                    // Progress is the share of this response's bytes read so far: 4096 of 8192
                    // gives 0.5 and the label 50%.
                    double db = (double)lTotalRealGet / (double)lTotal;
                    string sDb = ((int)Math.Round(100 * db)).ToString() + "%";
                    mPageCourtDetail.ShowProgress(db, sDb);

                    readSize = remoteStream.Read(buffer, 0, buffer.Length);  // 再次读网络文件 
                }
                writeStream.Close();
                remoteStream.Close();

                mPageCourtDetail.EndShowProgressBar();

                bRet = true;
            }
            catch (Exception)
            {
                writeStream.Close();
                bRet = false;
            }

            return bRet;
        }

        // 下载的文件进行解压缩的处理
        private void ToUnzipSub(string mPathName_zip)
        {

            // The court id is taken from the zip's folder name, and the zip is unpacked into that
            // same folder.
            string sPathCourt = Path.GetDirectoryName(mPathName_zip);
            string sCourtId = Path.GetFileName(sPathCourt);
            Thread.Sleep(2000);
            ZipArchiveHelper.UnZip(mPathName_zip, sPathCourt);
            Thread.Sleep(2000);

            string sPath_NowCourtVer = Path.Combine(sPathCourt, sCourtId + ".htm");
            // Stores the server version fetched by CheckCourtDataLoadOrDown_Sub as the local
            // version, so the next check finds them equal and loads without asking.
            MyTool.LocalWriteData(mVerNewData, sPath_NowCourtVer);

            LoadCourtNow();

            // LoadCourtNow only starts a thread, so the zip may be deleted while loading is still
            // running.
            if (File.Exists(mPathName_zip))
            {
                File.Delete(mPathName_zip);
            }

        }

        void DlgShowInfo.IDlgCallback.DlgShowInfoReturn(string sItem, int iSelected)
        {
            // updatedata with 0 loads the existing local data and any other value downloads;
            // downcourt downloads only for 1; relogin and ActiveCodeError return to the root page
            // and open login; ActiveCodeOk returns to the root and opens the user centre. The
            // no-data dialog's empty tag matches nothing and is ignored.
            if (sItem == "updatedata")
            {
                if (iSelected == 0)
                {
                    LoadCourtNow();
                }
                else
                {
                    DownCourt_N();
                }

            }
            else if (sItem == "downcourt")
            {
                if (iSelected == 1)
                {
                    DownCourt_N();
                }
            }
            else if (sItem == "relogin")
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        //取消注册打开扫码解码页面，因为退回到启动页面了
                        await Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    {

                    }
                });

                // The pop to root is queued on the main thread before ToPageLogin queues its own
                // push.
                ToPageLogin();
            }
            else if (sItem == "ActiveCodeOk")
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        //取消注册打开扫码解码页面，因为退回到启动页面了
                        await Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    {

                    }
                });

                ToPageUserCenter();

            }
            else if (sItem == "ActiveCodeError")
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        //取消注册打开扫码解码页面，因为退回到启动页面了
                        await Navigation.PopToRootAsync(false);
                    }
                    catch (Exception)
                    {

                    }
                });

                ToPageLogin();
            }
        }

        private void LoadCourtNow()
        {
            // Reset before the load thread starts, so detail pages opened during the load hide the
            // go-to-court button.
            mStepShowMain = 0;

            Thread thLoadAllHole = new Thread(LoadAllHoleN_Main);
            thLoadAllHole.Start();
        }

        private void LoadAllHoleN_Main()
        {
            // The shared lock lets only one load run at a time; a second LoadCourtNow waits here
            // and then loads again.
            lock (somePrivateStaticObject_ReadCourt)
            {
                // 通过线程锁进行resource保护，同时只能被一个线程访问一次
                Boolean bRet = LoadAllHoleN_sub();

                // 加载失败时 重置变量
                if (bRet == false)
                {
                    mStepShowMain = 0;
                    mbLoadingData = false;
                    if (mPageCourtDetail != null)
                    {
                        mPageCourtDetail.SetButtonBackToCourtListEnable();
                    }

                    //读取错误
                    DlgToast dlgToast = new DlgToast();
                    dlgToast.BeginShow("数据读取错误");

                    // Emptying the version file makes the next check treat the court as having no
                    // local data, so it offers a download or, with no server version, reports no
                    // data.
                    string sPath_NowCourtVer = Path.Combine(mPathCourt, mCourtId + ".htm");
                    MyTool.LocalWriteData("", sPath_NowCourtVer);

                }

                // 启动主定位过程
                if (bRet == true)
                {
                    Thread thGetHolePos = new Thread(GetHolePosBegin);
                    thGetHolePos.Start();
                }


            }
        }

        private Boolean LoadAllHoleN_sub()
        {
            try
            {
                // Any exception from the loader counts as a failed load, so LoadAllHoleN_Main runs
                // its failure reset instead of the thread ending on the exception.
                return LoadAllHoleN_sub_sub();
            }
            catch (Exception)
            {

            }

            return false;
        }
    }
}
