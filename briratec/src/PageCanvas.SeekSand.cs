/*
 * Part of the PageCanvas page. It finds where sand lies on the straight line from the green toward
 * the ball, using a bitmap of class values (mBuf, row stride mWidthBmp). It also pans and
 * pinch-zooms the on-screen rectangle of that bitmap, selects a hole with a fallback hole, and
 * does the page's one-time startup. The two sand searches share the points m_Mid, m_MidSide and
 * m_Ball. Each first finds the middle of a value-100 run on a row near its start point and writes
 * it into m_Mid and m_MidSide, then calls its Sub method, which traces from there to the ball and
 * may replace both points. Zooming and MovePic both rebuild mRectBmp from mRectBmpBegin, refresh
 * view coordinates, then queue a redraw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Reflection;

using Xamarin.Forms;

using SkiaSharp.Views.Forms;

using SkiaSharp;

using Rg.Plugins.Popup.Extensions;

using ZXing;
using ZXing.Net.Mobile.Forms;

using Newtonsoft.Json;
using Xamarin.Essentials;

namespace WelreTix
{
public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
{
    private bool mbGpsTestOk = true;
    private int mSpeed = 300;
    /// <summary>
    /// Upper accuracy limit; OnAppearing raises it from 15 to 25 on iOS.
    /// </summary>
    private int mAccuracyMax = 15;
    private List<double> mvGps = new List<double>();
    private GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.High);
    private CancellationTokenSource cts = new CancellationTokenSource();
    private double mxbPrev = -1f;
    private double mybPrev = -1f;
    /// <summary>
    /// Base address for every URL built in the constructor.
    /// </summary>
    public string mIpUrl_a = @"http://203.0.113.10:809/";
    /// <summary>
    /// Only handed on to mPageUserBase in the constructor.
    /// </summary>
    string mIpUrl = @"http://203.0.113.10:8080/";
    bool mbShowMark = true;
    bool mbFollowGps = true;
    bool mbHaveHeight = true;
    int mNumFairway = 1;
    public List<int> mvbSelectPoles = new List<int>();
    public List<string> mvPoles = new List<string>();
    public PageUserBase mPageUserBase = new PageUserBase();
    public string LocalCookie = "";
    public string mPhoneNum = "";
    public string mUserName = "";
    public string mHeadImgUrl = "";
	string ms_User_Limit = "";
	public string mLocalAppDataPath = "";
	string mPathCourt = "";
    public string mProvinceName = "深圳";
    public string mAreaName = "可用球场";
    public string mCourtId = "";
    public string mCourtName = "";
    public string mCourtEndDate = "";
    public DateTime mEndDate = DateTime.Now;

    string mCourtId_DataLoaded = "";
    public bool mbToShowNotice = true; 
    public bool mbToTrackBegin = true;
    /// <summary>
    /// One-based hole number; SelectHole_Begin reads mvFairway at (mIndexHole - 1) * 2.
    /// </summary>
    int mIndexHole = 1;
    List<string> m_vsGps = new List<string>();
    bool mbShowMidSide2Ball = true;
    List<Fairway> mvFairway = new List<Fairway>();
    List<int> mvXYAll = new List<int>();
    List<double> m_vAngleArrow = new List<double>();
    int mWidth_0_2 = 10;
    int mHeight_0_2 = 10;
    /// <summary>
    /// Bitmap size; the width is the row stride for mBuf, so index = y * mWidthBmp + x.
    /// </summary>
    int mWidthBmp = -1;
    int mHeightBmp = -1;
    int m_par = 3;
    Cord m_Drop_2 = new Cord();
    Cord m_Drop = new Cord();
    CordM m_Start = new CordM();
    /// <summary>
    /// m_Mid and m_MidSide mark the sand span the searches below settle on; they start as one point
    /// and can become the two ends of a span.
    /// </summary>
    Cord m_Mid = new Cord();
    Cord m_MidSide = new Cord();
    Cord m_MidSideB = new Cord();
    /// <summary>
    /// Line end point for both Sub scans; its yb must be greater than m_Mid.yb or the scans give
    /// up.
    /// </summary>
    Cord m_Ball = new Cord();
    Cord m_DotBeginMove = new Cord();
    /// <summary>
    /// Touch points: mPoint0 and mPoint1 drive Zooming, and mPoint0 against mPoint0Begin gives the
    /// drag offset in MovePic.
    /// </summary>
    Point mPoint0 = new Point(-1, -1), mPoint1 = new Point(-1, -1), mPoint0Begin = new Point(-1, -1);
    /// <summary>
    /// Canvas size used as the bounds when clamping in Zooming and MovePic.
    /// </summary>
    int mWidthCanvas = 1080, mHeightCanvas = 2202;
    int mWidthContent = 360, mHeightContent = 740;//实际图片宽高
    float m_a = 3;
    double mRectAtioX_view_bmp= 1f, mRectAtioY_view_bmp = 1f;//bmp和显示层面的比例
    /// <summary>
    /// Pixels per distance unit: with 2, a 20-pixel offset from m_C becomes 10 units in xa/ya.
    /// </summary>
    double mAtio_bmp_distance = 1f;//像素和距离的比例
    double mAtio_distance_view = 1f;
    bool mbRedLineAtLeft = true;  //红线放左侧还是右侧，方便瞄准
    /// <summary>
    /// InitButtonBmp fills this with a single bitmap.
    /// </summary>
    List<SKBitmap> mvMarkSKBitmap = new List<SKBitmap>();
    long mIdFirst = -1;
    string mVerNewData = "";
    DlgSelectHole mDlgSelectHole = new DlgSelectHole();

    /// <summary>
    /// Hides the navigation bar, takes the server bases from the environment when set, and derives
    /// the request URLs from the first base.
    /// </summary>
    public PageCanvas()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        // The settings WELRETIX_URL_A and WELRETIX_URL (each ending in "/") replace the two addresses.
        mIpUrl_a = Environment.GetEnvironmentVariable("WELRETIX_URL_A") ?? mIpUrl_a;
        mIpUrl = Environment.GetEnvironmentVariable("WELRETIX_URL") ?? mIpUrl;
        // All URLs below are plain concatenations, so the base must end in "/".
        string sUrlBase = mIpUrl_a;
        mUrlApkVer = sUrlBase + "apkN/briratec.htm";
        mUrlApk = sUrlBase + "apkN/briratec.apk";
        mUrlGetProvinceList = sUrlBase + "c202204/getProvinceList.aspx/?v=";
        mUrlGetAreaList = sUrlBase + "c202204/getAreaList.aspx/?v=";
        mUrlGetCourtList = sUrlBase + "c202204/getCourtList.aspx/?v=";
        mUrlPoleButtonVer = sUrlBase + "c/getPoleButtonVer.aspx";
        mUrlPoleButton = sUrlBase + "c/getPoleButton.aspx";
        mPageUserBase.mIpUrl = mIpUrl;
    }

    //查找绿边旁的沙坑
    //1.从白旗往左右查找
    void SeekSandNearGreen()
    {
        // A zero ya on the green top point means no green data, so there is nothing to search
        // from.
        if (m_Green_T.ya == 0)
            return;

        // i and j hold the left and right columns of the sand run. They are not reset per row, so
        // a j found on an earlier row stays set.
        int y, x, x0, x1, i = 0, j = 0;
        x = (int)m_Green_T.xb;
        int iGreenTopY = (int)m_Green_T.yb;
        // Rows from 20 above the green top to 60 below it. Any row off the bitmap ends the whole
        // search, not just that row.
        for (y = iGreenTopY - 20; y < m_Green_T.yb + 60; y++)
        {
            if (y < 0 || y >= mHeightBmp)
                return;

            int k = y * mWidthBmp + x;
            // Walks left from the green-top column to the first value-100 cell; j takes that
            // column, which is the run's right edge.
            for (x0 = x; x0 > 0; x0--)
            {
                if (mBuf[k] == 100)
                {
                    j = x0;//找到沙坑
                    break;
                }

                k--;//这个时候，k在沙坑中
            }

            // Only rows where no value-100 cell has yet been seen are skipped.
            if (j == 0)//没有找到沙坑
                continue;
            
            
            k--;//再往左挪一格
            // Keeps walking left past the run's right edge until the value changes; the column
            // after the change is the left edge. Example: j = 50 and a non-100 cell at 41 give i =
            // 42 and a midpoint of (42 + 50) / 2 = 46.
            for (x1 = x0 - 1; x1 > 0; x1--)
            {
                if (mBuf[k] != 100)
                {//找到沙坑右
                    i = x1 + 1;//左
                    m_Mid.xb = m_MidSide.xb = (i + j) / 2;
                    m_Mid.yb = m_MidSide.yb = y;
                    // Pushing y past green top + 60 ends the row loop after the first full run.
                    y = iGreenTopY + 100;
                    break;
                }

                k--;
            }
        }


        // Nothing found to the left, so the same rows are searched to the right, with i as the
        // first value-100 column and j as the last.
        if (i == 0 && j == 0)
        {
            for (y = iGreenTopY - 20; y < m_Green_T.yb + 60; y++)
            {
                int k = y * mWidthBmp + x;
                for (x0 = x; x0 < mWidthBmp; x0++)
                {
                    if (mBuf[k] == 100)
                    {
                        i = x0;//找到沙坑
                        break;
                    }

                    k++;//这个时候，k在沙坑中
                }

                if (i <= 0)//没有找到沙坑
                    continue;
                
                k++;//再往右挪一格
                for (x1 = x0 + 1; x1 < mWidthBmp; x1++)
                {
                    if (mBuf[k] != 100)
                    {//找到沙坑右
                        j = x1 - 1;//右
                        m_Mid.xb = m_MidSide.xb = (i + j) / 2;
                        m_Mid.yb = m_MidSide.yb = y;
                        y = iGreenTopY + 100;
                        break;
                    }

                    k++;
                }
            }
        }


        // Both edges are needed before the line scan can start from the midpoint.
        if (i <= 0 || j <= 0)
            return;
        
        // Any exception in the line scan, such as an index outside mBuf, is dropped, and m_Mid and
        // m_MidSide keep the midpoint found above.
        try
        {
            SeekSandNearGreenSub();
        }
        catch (Exception)
        { }
    }
    /// <summary>
    /// Walks the line from m_Mid toward m_Ball, row by row from the green bottom down to the ball
    /// row, collecting the cells where the value 100, 240 or 120 starts or stops. It merges spans
    /// closer than the distance limits, then takes the first span that overlaps or lies between
    /// m_MidSide and m_Mid as the new pair. Returns false when no change is met along the line.
    /// </summary>
    bool SeekSandNearGreenSub()
    {
        //从白旗处，向球方向扫描
        List<Cord> v = new List<Cord>();
        int y, x;

        y = (int)m_MidSide.yb;
        x = (int)m_MidSide.xb;

        // The bounds use >, so a point exactly on the width or height still passes here.
        if (x < 0 || x > mWidthBmp)
            return false;
        if (y < 0 || y > mHeightBmp)
            return false;
        int k;

        double xb0 = m_Mid.xb;
        double yb0 = m_Mid.yb;
        double x00 = m_Ball.xb, y00 = m_Ball.yb;
        // The ball must be below the start row in the bitmap, or the slope below would divide by
        // zero or run backward.
        if (yb0 >= y00)
            return false;

        int yb, color = -1;
        double atio_xy;   //斜率

        //1 扫描 线
        yb = (int)m_Green_B.yb;
        // Change in x per row. From (40, 100) to (60, 300) it is 20 / 200 = 0.1, so row 150 maps
        // to x = 45.
        atio_xy = 1f * (x00 - xb0) / (y00 - yb0);
        for (y = yb; y <= (int)y00; y++)
        {
            x = (int)(xb0 + atio_xy * (y - yb0));
            if (x < 0 || x >= mWidthBmp)
                continue;

            k = y * this.mWidthBmp + x;
            int mLineColor = mBuf[k];
            // A point is kept whenever the line enters or leaves any of the three values. color
            // only changes when a point is kept, so the points come roughly in enter/exit pairs.
            if ((color != 100 && mLineColor == 100) ||
                (color == 100 && mLineColor != 100) ||
                (color != 240 && mLineColor == 240) ||
                (color == 240 && mLineColor != 240) ||
                (color != 120 && mLineColor == 120) ||
                (color == 120 && mLineColor != 120))
            {
                Cord c = new Cord();
                c.yb = y;
                c.xb = x;
                c.xv = mRectBmp.Left + c.xb * mRectAtioX_view_bmp;
                c.yv = mRectBmp.Top + c.yb * mRectAtioY_view_bmp;
                // Converts to distance units around m_C. ya is negated because bitmap y grows
                // downward.
                c.xa = (c.xb - m_C.xb) / mAtio_bmp_distance + m_C.xa;
                c.ya = m_C.ya - (c.yb - m_C.yb) / mAtio_bmp_distance;

                v.Add(c);
                color = mBuf[k];
            }
        }

        if (v.Count == 0)
            return false;

        //去掉一些假的数据。
        y = v.Count - 4;
        // Runs from the end in steps of two so that removals never shift indices still to be
        // visited. With fewer than 4 points it does not run.
        for (; y >= 0; y = y - 2)
        {
            Cord i = v[y + 1];
            Cord j = v[y + 2];
            double len_distance_1, delt_xa, delt_ya;
            delt_xa = i.xa - j.xa;
            delt_ya = i.ya - j.ya;
            len_distance_1 = Math.Sqrt(delt_xa * delt_xa + delt_ya * delt_ya);
            // An exit and the next entry less than 5 units apart are dropped, joining the two
            // spans into one.
            if (len_distance_1 < 5)
            {
                v.RemoveAt(y + 2);
                v.RemoveAt(y + 1);
                continue;
            }

            Cord i0, j0;
            double len_distance_0, delt_xa_0, delt_ya_0;
            i0 = v[y];
            j0 = v[y + 3];

            delt_xa_0 = i0.xa - j0.xa;
            delt_ya_0 = i0.ya - j0.ya;
            len_distance_0 = Math.Sqrt(delt_xa_0 * delt_xa_0 + delt_ya_0 * delt_ya_0);
            // If two neighbouring spans reach less than 30 units from the start of the first to
            // the end of the second, the inner pair is removed, leaving one span from v[y] to v[y
            // + 3].
            if (len_distance_0 < 30)
            {
                v.RemoveAt(y + 2);
                v.RemoveAt(y + 1);
            }
        }

        //寻找最终的绿边到球直线上遇到的第1个障碍物
        for (y = 0; y < v.Count - 1; y = y + 2)
        {
            // Takes the first pair whose rows contain m_MidSide, contain m_Mid, or lie between
            // them as the new m_MidSide (entry) and m_Mid (exit).
            if (v[y].yb <= m_MidSide.yb && m_MidSide.yb <= v[y + 1].yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
            else if (v[y].yb <= m_Mid.yb && m_Mid.yb <= v[y + 1].yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
            else if (m_MidSide.yb <= v[y].yb && v[y + 1].yb <= m_Mid.yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
        }


        if (v.Count == 0)
            return false;
        return true;
    }
    /// <summary>
    /// Same two-sided run search as SeekSandNearGreen, but over the rows from m_MidSide.yb down to
    /// m_Mid.yb in the column of m_Mid. If m_MidSide is not above m_Mid, no row is searched and it
    /// returns at once.
    /// </summary>
    void SeekSandAtFront()
    {
        //以依白旗到距白旗向前10码处，寻找前方所有沙坑
        int y, x, x0, x1, i = 0, j = 0;
        x = (int)m_Mid.xb;
        int y0 = (int)m_MidSide.yb;
        int y1 = (int)m_Mid.yb;
        for (y = y0; y < y1; y++)
        {
            if (y < 0 || y >= mHeightBmp)
                return;

            int k = y * mWidthBmp + x;
            for (x0 = x; x0 > 0; x0--)
            {
                if (mBuf[k] == 100)
                {
                    j = x0;//找到沙坑
                    break;
                }

                k--;//这个时候，k在沙坑中
            }

            if (j == 0)//没有找到沙坑
                continue;
            
        
            k--;//再往左挪一格
            for (x1 = x0 - 1; x1 > 0; x1--)
            {
                if (mBuf[k] != 100)
                {//找到沙坑右
                    i = x1 + 1;//左
                    m_Mid.xb = m_MidSide.xb = (i + j) / 2;
                    m_Mid.yb = m_MidSide.yb = y;
                    // Setting y to the end row stops the row loop after the first full run.
                    y = y1;
                    break;
                }

                k--;
            }
        }
        
        if (i == 0 && j == 0)
        {
            for (y = y0; y < y1; y++)
            {
                int k = y * mWidthBmp + x;
                for (x0 = x; x0 < mWidthBmp; x0++)
                {
                    if (mBuf[k] == 100)
                    {
                        i = x0;//找到沙坑
                        break;
                    }

                    k++;//这个时候，k在沙坑中
                }

                if (i <= 0)//没有找到沙坑
                    continue;
                
                k++;//再往右挪一格
                for (x1 = x0 + 1; x1 < mWidthBmp; x1++)
                {
                    if (mBuf[k] != 100)
                    {//找到沙坑右
                        j = x1 - 1;//右
                        m_Mid.xb = m_MidSide.xb = (i + j) / 2;
                        m_Mid.yb = m_MidSide.yb = y;
                        y = y1;
                        break;
                    }

                    k++;
                }
            }
        }

        // Without both edges the point pair stays as it was and no line scan runs.
        if (i <= 0 || j <= 0)
            return;
        
        try
        {
            SeekSandAtFrontSub();
        }
        catch (Exception)
        { }
    }
    /// <summary>
    /// Same line scan and merging as SeekSandNearGreenSub. It differs only in where the scan
    /// starts: 100 distance units above m_MidSide rather than at the green bottom.
    /// </summary>
    bool SeekSandAtFrontSub()
    {
        //从白旗处，向球方向扫描
        List<Cord> v = new List<Cord>();
        int y, x;

        y = (int)m_MidSide.yb;
        x = (int)m_MidSide.xb;

        if (x < 0 || x > mWidthBmp)
            return false;
        if (y < 0 || y > mHeightBmp)
            return false;
        int k;

        double xb0 = m_Mid.xb;
        double yb0 = m_Mid.yb;
        double x00 = m_Ball.xb, y00 = m_Ball.yb;
        if (yb0 >= y00)
            return false;

        int yb, color = -1;
        double atio_xy;   //斜率

        //1 扫描 线
        yb = (int)(m_MidSide.yb - 100 * mAtio_bmp_distance);
        // The start row is clamped to the top of the bitmap. With 2 pixels per unit and
        // m_MidSide.yb = 150, the raw value is -50, so the scan starts at 0.
        if (yb < 0)
            yb = 0;
        atio_xy = 1f * (x00 - xb0) / (y00 - yb0);
        for (y = yb; y <= (int)y00; y++)
        {
            x = (int)(xb0 + atio_xy * (y - yb0));
            if (x < 0 || x >= mWidthBmp)
                continue;

            k = y * this.mWidthBmp + x;
            int mLineColor = mBuf[k];
            if ((color != 100 && mLineColor == 100) ||
                (color == 100 && mLineColor != 100) ||
                (color != 240 && mLineColor == 240) ||
                (color == 240 && mLineColor != 240) ||
                (color != 120 && mLineColor == 120) ||
                (color == 120 && mLineColor != 120))
            {
                Cord c = new Cord();
                c.yb = y;
                c.xb = x;
                c.xv = mRectBmp.Left + c.xb * mRectAtioX_view_bmp;
                c.yv = mRectBmp.Top + c.yb * mRectAtioY_view_bmp;
                c.xa = (c.xb - m_C.xb) / mAtio_bmp_distance + m_C.xa;
                c.ya = m_C.ya - (c.yb - m_C.yb) / mAtio_bmp_distance;

                v.Add(c);
                color = mBuf[k];
            }
        }

        if (v.Count == 0)
            return false;

        //去掉一些假的数据。
        y = v.Count - 4;
        // Same backward merge: gaps under 5 units join spans, and two spans within 30 units become
        // one.
        for (; y >= 0; y = y - 2)
        {
            Cord i = v[y + 1];
            Cord j = v[y + 2];
            double len_distance_1, delt_xa, delt_ya;
            delt_xa = i.xa - j.xa;
            delt_ya = i.ya - j.ya;
            len_distance_1 = Math.Sqrt(delt_xa * delt_xa + delt_ya * delt_ya);
            if (len_distance_1 < 5)
            {
                v.RemoveAt(y + 2);
                v.RemoveAt(y + 1);
                continue;
            }

            Cord i0, j0;
            double len_distance_0, delt_xa_0, delt_ya_0;
            i0 = v[y];
            j0 = v[y + 3];

            delt_xa_0 = i0.xa - j0.xa;
            delt_ya_0 = i0.ya - j0.ya;
            len_distance_0 = Math.Sqrt(delt_xa_0 * delt_xa_0 + delt_ya_0 * delt_ya_0);
            if (len_distance_0 < 30)
            {
                v.RemoveAt(y + 2);
                v.RemoveAt(y + 1);
            }
        }

        //寻找最终的绿边到球直线上遇到的第1个障碍物
        for (y = 0; y < v.Count - 1; y = y + 2)
        {
            if (v[y].yb <= m_MidSide.yb && m_MidSide.yb <= v[y + 1].yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
            else if (v[y].yb <= m_Mid.yb && m_Mid.yb <= v[y + 1].yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
            else if (m_MidSide.yb <= v[y].yb && v[y + 1].yb <= m_Mid.yb)
            {
                m_MidSide = v[y];
                m_Mid = v[y + 1];
                break;
            }
        }


        if (v.Count == 0)
            return false;
        return true;
    }

    #region DlgSelectHole
    /// <summary>
    /// Loads the requested hole through BeginOneHoleMain. If that fails, it retries with indexBak.
    /// On success it returns the chosen hole's date and position strings.
    /// </summary>
    public bool SelectHole_Begin(out string sHoleDate, out string sHoleXY,
        int indexLetterSelect, int indexNumSelect, int indexHole, int indexBak)
    {
        sHoleDate = "";
        sHoleXY = "";
        mIndexHole = indexHole;
        mIndexLetterSelect = indexLetterSelect;
        mIndexNumSelect = indexNumSelect;
        bool bNewDataOk = BeginOneHoleMain();
        //有可能新的升级数据出错，导致第1洞都无法显示。所以系统采取自我恢复
        if (!bNewDataOk)
        {
            // The fallback splits a one-based hole number into a group of nine and a place within
            // it: indexBak 12 gives letter index 1 and number index 2.
            mIndexHole = indexBak;
            mIndexLetterSelect = (indexBak - 1) / 9;
            mIndexNumSelect = (indexBak - 1) % 9;
            bNewDataOk = BeginOneHoleMain();
        }

        if (bNewDataOk)
        {
            // Example: hole 3 reads mvFairway[4].
            CordHole h1 = mvFairway[(mIndexHole - 1) * 2].m_Hole;
            sHoleDate = h1.sDateHole;
            sHoleXY = h1.sHole;
        }
        return bNewDataOk;
    }
    /// <summary>
    /// Loads with no hole or letter/number selected (0, -1, -1). On failure it falls back to
    /// indexBak in the same way as SelectHole_Begin.
    /// </summary>
    public bool SelectCourtName_Begin(int indexBak)
    {
        // Integer division truncates toward zero, so in the fallback below indexBak 0 gives letter
        // 0 and number -1.
        mIndexHole = 0;
        mIndexLetterSelect = -1;
        mIndexNumSelect = -1;
        bool bNewDataOk = BeginOneHoleMain();
        //有可能新的升级数据出错，导致第1洞都无法显示。所以系统采取自我恢复
        if (!bNewDataOk)
        {
            mIndexHole = indexBak;
            mIndexLetterSelect = (indexBak - 1) / 9;
            mIndexNumSelect = (indexBak - 1) % 9;
            bNewDataOk = BeginOneHoleMain();
        }
        return bNewDataOk;
    }
    #endregion


    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }
    /// <summary>
    /// Decodes embedded PNG resources into the SKBitmap fields used for the page's buttons and
    /// marks. Each stream is closed right after decoding.
    /// </summary>
    private void InitButtonBmp()
    {
        Assembly assembly;
        Stream stream;

        // Resource names are the assembly's embedded names, with folders joined by dots.
        assembly = GetType().GetTypeInfo().Assembly;
        string resourceID0 = "briratec.Media.main.greencord.png";
        using (stream = assembly.GetManifestResourceStream(resourceID0))
        {
            mBmpToGreenCord = SKBitmap.Decode(stream);
        }
        string resourceID1 = "briratec.Media.main.stopgps.png";
        using (stream = assembly.GetManifestResourceStream(resourceID1))
        {
            mBmpToStopGps = SKBitmap.Decode(stream);
        }
        string resourceID21 = "briratec.Media.main.stopgps2.png";
        using (stream = assembly.GetManifestResourceStream(resourceID21))
        {
            mBmpToStopGps2 = SKBitmap.Decode(stream);
        }
        string resourceID3 = "briratec.Media.main.horline.png";
        using (stream = assembly.GetManifestResourceStream(resourceID3))
        {
            mBmpToHorLine = SKBitmap.Decode(stream);
        }

        string resourceID2 = "briratec.Media.main.flagd.png";
        using (stream = assembly.GetManifestResourceStream(resourceID2))
        {
            mBmpToFlagCordD = SKBitmap.Decode(stream);
        }

        // The loop bound is 0, so only the resource ending "_80.png" is loaded.
        for (int i = 0; i <= 0; i++)
        {
            string resourceID = "briratec.Media.mark1._8" + i.ToString() + ".png";
            using (stream = assembly.GetManifestResourceStream(resourceID))
            {
                SKBitmap b = SKBitmap.Decode(stream);
                mvMarkSKBitmap.Add(b);
            }
        }
        string resourceID_1 = "briratec.Media.main.return.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_1))
        {
            mBmpReturn = SKBitmap.Decode(stream);
        }
        string resourceID_2 = "briratec.Media.main.help.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_2))
        {
            mBmpHelp = SKBitmap.Decode(stream);
        }
        string resourceID_3 = "briratec.Media.main.all.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_3))
        {
            mBmpShowAll = SKBitmap.Decode(stream);
        }
        string resourceID_3b = "briratec.Media.main.startcord.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_3b))
        {
            mBmpToStartCord = SKBitmap.Decode(stream);
        }
        string resourceID_4 = "briratec.Media.main.prev.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_4))
        {
            mBmpPrev = SKBitmap.Decode(stream);
        }
        string resourceID_5 = "briratec.Media.main.next.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_5))
        {
            mBmpNext = SKBitmap.Decode(stream);
        }
        string resourceID_6 = "briratec.Media.main.ballmove.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_6))
        {
            mBmpToMoveBallPos = SKBitmap.Decode(stream);
        }
        string resourceID_7 = "briratec.Media.main.balllock.png";
        using (stream = assembly.GetManifestResourceStream(resourceID_7))
        {
            mBmpToLockBallPos = SKBitmap.Decode(stream);
        }
    }
    /// <summary>
    /// Pinch zoom: scales mRectBmpBegin about the centre of mRectFinger by the ratio of the current
    /// finger span height to that of mRectFinger. The result is clamped so the bitmap still fills
    /// the canvas along its long side.
    /// </summary>
    private void Zooming()
    {
        int x0 = (int)mPoint0.X;
        int y0 = (int)mPoint0.Y;
        int x1 = (int)mPoint1.X;
        int y1 = (int)mPoint1.Y;
        int x2, x3;
        if (x1 < x0)
            x2 = x1;
        else
            x2 = x0;

        if (x1 > x0)
            x3 = x1;
        else
            x3 = x0;


        int y2, y3;
        if (y1 < y0)
            y2 = y1;
        else
            y2 = y0;

        if (y1 > y0)
            y3 = y1;
        else
            y3 = y0;

        SKRect xy = new SKRect(x2, y2, x3, y3);
        // Only the vertical finger span sets the scale, for both axes.
        double a1 = xy.Height / mRectFinger.Height;
        // When mbThin is set, height is the side that must fill the canvas; otherwise width is.
        // The scale is raised to the factor that just fills it.
        if (mbThin)
        {
            if (mRectBmpBegin.Height * a1 < mHeightCanvas)
                a1 = mHeightCanvas / mRectBmpBegin.Height;
        }
        else
        {
            if (mRectBmpBegin.Width * a1 < mWidthCanvas)
                a1 = mWidthCanvas / mRectBmpBegin.Width;
        }
        double xm = (mRectFinger.Left + mRectFinger.Right) / 2;
        double ym = (mRectFinger.Top + mRectFinger.Bottom) / 2;

        // Each edge moves away from the centre by the factor: with a1 = 2, xm = 500 and Left =
        // 100, the new left is 500 - 400 * 2 = -300.
        double p0x = (float)Math.Round(xm - (xm - mRectBmpBegin.Left) * a1, 1);
        double p0y = (float)Math.Round(ym - (ym - mRectBmpBegin.Top) * a1, 1);

        double p1x = (float)Math.Round(xm + (mRectBmpBegin.Right - xm) * a1, 1);
        double p1y = (float)Math.Round(ym + (mRectBmpBegin.Bottom - ym) * a1, 1);

        if (mbThin)
        {
            // If the result leaves any gap at the top or bottom, it snaps to a fit-to-height view
            // centred horizontally.
            if (p1y - p0y < mHeightCanvas || p0y > 0 || p1y < mHeightCanvas - 1)
            {
                p0y = 0;
                p1y = mHeightCanvas - 1;


                // Example: bitmap 400 x 1000 on a 1080 x 2202 canvas gives ww = 880.8 and p0x =
                // 99.6.
                double ww = 1f * mWidthBmp * mHeightCanvas / mHeightBmp;
                p0x = (mWidthCanvas - ww) / 2;
                p1x = p0x + ww;
            }
        }
        else
        {
            if (p1x - p0x < mWidthCanvas || p0x > 0 || p1x < mWidthCanvas - 1)
            {
                p0x = 0;
                p1x = mWidthCanvas - 1;

                double hh = 1f * mHeightBmp * mWidthCanvas / mWidthBmp;
                p0y = (mHeightCanvas - hh) / 2;
                p1y = p0y + hh;
            }
        }

        // Compared after truncation to whole pixels, so sub-pixel changes cause no redraw.
        if ((int)p0x == (int)mRectBmp.Left && (int)p1x == (int)mRectBmp.Right && (int)p0y == (int)mRectBmp.Top && (int)p1y == (int)mRectBmp.Bottom)
            return;

        // Stops zooming in once the bitmap would be over 10 times the canvas in both directions.
        if (p1x - p0x > 10 * mWidthCanvas && p1y - p0y > 10 * mHeightCanvas)
            return;

        mRectBmp = new SKRect((float)p0x, (float)p0y, (float)p1x, (float)p1y);

        // View coordinates are refreshed before the redraw is queued on the UI thread.
        FromBmpToViewCord_All();
        Device.BeginInvokeOnMainThread(() => { mCanvasView.InvalidateSurface(); });
    }
    /// <summary>
    /// Drag: shifts mRectBmpBegin by the finger offset and clamps the result so no gap opens at an
    /// edge. The allowed height is shorter during fairway step 2.
    /// </summary>
    private void MovePic()
    {
        float deltx = (float)(mPoint0.X - mPoint0Begin.X);
        float delty = (float)(mPoint0.Y - mPoint0Begin.Y);

        double x0 = mRectBmpBegin.Left + deltx;
        double x1 = mRectBmpBegin.Right + deltx;
        double y0 = mRectBmpBegin.Top + delty;
        double y1 = mRectBmpBegin.Bottom + delty;

        // A bitmap wider than the canvas may not show a gap on either side. A narrower one may not
        // leave the canvas.
        if (x1 - x0 > mWidthCanvas)
        {
            if (x0 > 0)
            {
                x1 = x1 - x0;
                x0 = 0;
            }
            else if (x1 < mWidthCanvas)
            {
                x0 = x0 + mWidthCanvas - x1;
                x1 = mWidthCanvas;
            }
        }
        else
        {
            if (x0 < 0)
            {
                x1 = x1 - x0;
                x0 = 0;
            }
            else if (x1 >= mWidthCanvas)
            {
                x0 = x0 + mWidthCanvas - x1;
                x1 = mWidthCanvas;
            }
        }

        // In step 2 the vertical limit is 3/4 of the canvas for par 3 and 7/8 otherwise. With 2202
        // these are 1651 and 1926 after integer division.
        int height = mHeightCanvas;
        if (mStepAtFairway == 2)
        {
            if (m_par == 3)
                height = mHeightCanvas * 3 / 4;
            else
                height = mHeightCanvas * 7 / 8;
        }
        // Same clamping as the horizontal case, against the reduced height.
        if (y1 - y0 > height)
        {
            if (y0 > 0)
            {
                y1 = y1 - y0;
                y0 = 0;
            }
            else if (y1 < height)
            {
                y0 = y0 + height - y1;
                y1 = height;
            }
        }
        else
        {
            if (y0 < 0)
            {
                y1 = y1 - y0;
                y0 = 0;
            }
            else if (y1 >= height)
            {
                y0 = y0 + height - y1;
                y1 = height;
            }
        }

        if ((int)x0 == (int)mRectBmp.Left && (int)x1 == (int)mRectBmp.Right && (int)y0 == (int)mRectBmp.Top && (int)y1 == (int)mRectBmp.Bottom)
            return;

        mRectBmp = new SKRect((float)x0, (float)y0, (float)x1, (float)y1);

        FromBmpToViewCord_All();
        Device.BeginInvokeOnMainThread(() => { mCanvasView.InvalidateSurface(); });
    }
	/// <summary>
	/// First appearance only: loads bitmaps, builds the canvas layout, pushes PageCover on top, and
	/// starts the GPS worker thread.
	/// </summary>
	protected override void OnAppearing()
	{
		base.OnAppearing();

		// mbInit makes the setup run once per page instance, even though the page reappears after
		// pages pushed over it are popped.
		if (mbInit)
			return;
		mbInit = true;

		// LocalApplicationData is the app's private folder on the device.
		mLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

		InitButtonBmp();
		mGridCanvas = GridCanvas();
		StackLayout BodyStackLayout = new StackLayout
		{
			Spacing = 0,
			Margin = 0,
			Children = { mGridCanvas }
		};
		this.Content = BodyStackLayout;


		// The cover page is pushed without animation. It gets this page and the shared
		// mPageUserBase, and any exception from the push is dropped.
		Device.BeginInvokeOnMainThread(async () =>
		{
			try
			{
				PageCover p = new PageCover();
				p.mPageCanvas = this;
				p.mPageUserBase = mPageUserBase;
                await this.Navigation.PushAsync(p, false);                
            }
			catch (Exception) { }
		});

		// Both branches start GpsWork on a new thread; only iOS also raises the accuracy limit
		// first.
		if (Device.RuntimePlatform == Device.iOS)
		{
			mAccuracyMax = 25;//ios 
			new Thread(new ThreadStart(GpsWork)).Start();
		}
		else
		{
			new Thread(new ThreadStart(GpsWork)).Start();
		}
	}
}
}
