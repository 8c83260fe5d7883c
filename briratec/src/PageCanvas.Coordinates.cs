/*
 * Converts points between four coordinate spaces used to draw a hole map: GPS pairs (j, w),
 * rotated distance units centred on m_C, bitmap pixels and view pixels. It also holds helpers for
 * hole naming, arrow drawing, bearings, distances and a line scan over a one-byte-per-pixel
 * buffer. GPS goes to distance through FromGpsToXYdistance, distance goes to bitmap by offsetting
 * from m_C with mAtio_bmp_distance, and bitmap goes to view through mRectBmp and the ratios that
 * FromBmpToViewCord_All recomputes, so those ratios must be refreshed after mRectBmp changes.
 * Changing holes runs BeginOneHoleMain, which loads the hole and then starts background threads
 * that log the visit and refresh hole positions from the server into per-court cache files.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.Collections.Generic;
using System.Threading;
using Rg.Plugins.Popup.Services;

namespace WelreTix
{
	public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {
        bool mbGpsTestStop = false;
        bool mbGpsTestPause = false;
        private bool mHasPermission = false;

        /// <summary>
        /// Relative request paths; GetHolePosBegin and GetHolePosAtChangeHole build their own hole
        /// paths inline and pass them to mPageUserBase.MyHttp in the same relative form.
        /// </summary>
        public string mUrlGetCourtList = "api/BRIRATECCourt";
        public string mUrlGetProvinceList = "api/BRIRATECProvince";
        public string mUrlGetAreaList = "api/BRIRATECArea1";
        public string mUrlApkVer = "api/BRIRATECVersion?appname=com.jalvivio.briratec.android.user";
        public string mUrlApk = "files/com.jalvivio.briratec.android.user.apk";
        public string mUrlPoleButtonVer = "api/BRIRATECPoleButtonVersion";
        public string mUrlPoleButton = "files/BRIRATEC/BRIRATECPoleButton.zip";
        public string mUrlNoticeVer = "api/BRIRATECNoticeVersion";
        public string mUrlNoticePng = "files/BRIRATEC/Notice.png";
        public bool mbLoadingData = false;
		bool mbLockBallPos = false;
        bool mbFromStart2GreenCord = false;
        public string mStrPoleSelected = "1";
        public string mStrTypeFallArea = "0";
        public PageCourtDetail mPageCourtDetail;
        bool mbFromProvinceList = false;
        public LocalUserInfos mUserInfo;

        bool mbInit = false;
        bool mbExit = false;
		Grid mGridCanvas;

        public bool mbLoginOk = false;
        string msId = "";
        double m_j = 0;
        double m_w = 0;
        double m_Accuracy = 0;
        /// <summary>
        /// BeginOneHoleSub compares this with 5: that value selects ZoomToZoomAll_ShowRecord
        /// instead of the per-hole zoom.
        /// </summary>
        int mStepAtFairway = 0;

        bool mbThin = false;
        bool mbIsZooming = false;
        bool mbIsMoving = false;
        bool mbIsMovingMid = false;
        bool mbIsMovingMidSide = false;
        bool mbIsMovingBall = false;

        /// <summary>
        /// Zero-based letter group and position within the group of the current hole, derived from
        /// mIndexHole in BeginOneHoleSub; hole 10 gives letter 1, number 0.
        /// </summary>
        int mIndexLetterSelect;
        int mIndexNumSelect;

        SKCanvasView mCanvasView;
        SKCanvas mCanvas;

        int mStepShowMain = 0;//地图加载过程
        byte[] mBmp_0_1_buf;
        byte[] mBuf_0_2;
        double mjMin;
        double mjMax;
        double mwMin;
        double mwMax;
        double mAtio_j_bmp;
        /// <summary>
        /// Pixel-to-(j, w) ratios used by the FromXYdistanceToGps family to turn bitmap offsets
        /// straight into GPS offsets.
        /// </summary>
        double mAtio_w_bmp;
        SKRectI m_r;
        /// <summary>
        /// One byte per bitmap pixel, scanned by GetEdgeCord; the index range checks there rely on
        /// it holding mWidthBmp * mHeightBmp bytes.
        /// </summary>
        byte[] mBuf;
        SKBitmap mBmp;
        SKRect mRectBmp = new SKRect(); // 视图矩形
        /// <summary>
        /// Marks whose view positions FromBmpToViewCord_All refreshes from their bitmap positions
        /// whenever the view rectangle changes.
        /// </summary>
        List<Cord> mvMark = new List<Cord>();
        CordM m_C = new CordM();
        CordHole m_Hole;
        Cord m_Green_B = new Cord();
        Cord m_Green_C = new Cord();
        Cord m_Green_T = new Cord();
        double m_angle;//距离和方向计算
        /// <summary>
        /// Rotation in radians applied by FromGpsToXYdistance and undone by FromXYdistanceToGps;
        /// both must read the same value or points drift.
        /// </summary>
        double m_fRadian;
        double m_angleToNext;
        /// <summary>
        /// FromBmpToViewCord_All checks this for null before projecting it, so code may clear it.
        /// </summary>
        Cord m_MarkNearBall = new Cord();
        double mDistanceBall2Hole;
        double mDistanceBall2GreenBack;
        double mDistanceBall2GreenFront;
        double mDistanceBallNear2Hole;

        SKBitmap mBmpToFlagCordD;// 球洞按钮
        /// <summary>
        /// Tap area for the hole flag in view pixels, rebuilt around m_Hole on every
        /// FromBmpToViewCord_All call.
        /// </summary>
        SKRect mRectBmpToFlagCordV;

        SKRect mRectBmpBegin = new SKRect(); //当前位置按钮
        SKRect mRectFinger = new SKRect();//滑动手指

        bool mbInitCanvas = false;//点击控件进入OnPaintSurface时用于初始化
        SKBitmap mBmpReturn; // 返回按钮
        SKRect mRectBmpReturn = new SKRect();
        SKBitmap mBmpHelp;// 帮助按钮
        SKRect mRectBmpHelp = new SKRect();
        SKBitmap mBmpSetting;// 设置按钮
        SKRect mRectBmpSetting = new SKRect();// 设置按钮
        SKRect mRectBmpSetting1 = new SKRect();// 设置按钮
        SKRect mRectBmpSetting2 = new SKRect();// 设置按钮
        SKRect mRectBmpSetting5 = new SKRect();// 设置按钮

        //锁定球按钮
        SKBitmap mBmpToLockBallPos;
        SKBitmap mBmpToMoveBallPos;
        SKRect mRectBmpToLockBallPos;

        SKBitmap mBmpToStopGps;// gps开始结束按钮
        SKBitmap mBmpToStopGps2;// gps开始结束按钮
        SKRect mRectBmpToStopGps;

        SKBitmap mBmpToHorLine; // fairway横向
        SKRect mRectBmpToHorLine;

        SKBitmap mBmpToGreenCord;
        SKRect mRectBmpToGreenCord;

        SKBitmap mBmpToStartCord;
        SKRect mRectBmpToStartCord;

        SKBitmap mBmpShowAll; // 全球洞按钮
        SKRect mRectBmpShowAll;

        SKBitmap mBmpPrev;
        SKRect mRectBmpPrev;

        SKBitmap mBmpNext;
        SKRect mRectBmpNext;

        SKPaint paintRed;
        SKPaint paintRedFill;
        SKPaint paintRedDot;
        SKPaint paintRedText_30;
        SKPaint paintRedTextAtLeft_30;
        SKPaint paintBlue;
        SKPaint paintBlueDot;
        SKPaint paintBlueText;
        SKPaint paintYellow;
        SKPaint paintYellowDot;
        SKPaint paintYellowFill;
        SKPaint paintYellowLightFill;
        SKPaint paintYellowText;
        SKPaint paintYellowText_L;
        SKPaint paintYellowTextCenter_L;
        SKPaint paintYellowTextCenter;
        SKPaint paintYellowTextAtLeft;
        SKPaint paintOrchidDot;
        SKPaint paintOrchidText;
        SKPaint paintOrchidFill;
        SKPaint paintBlack;
        SKPaint paintBlackTextCenter;
        SKPaint paintWhiteText2;
        SKPaint paintWhite;
        SKPaint paintWhiteB;
        SKPaint paintWhiteFill;
        SKPaint paintWhiteDot;
        SKPaint paintWhiteText;
        SKPaint paintWhiteText_30;
        SKPaint paintWhiteText_32;
        SKPaint paintWhiteText_L;
        SKPaint paintWhiteTextAtCenter_L;
        SKPaint paintWhiteTextAtCenter;
        SKPaint paintWhiteTextAtLeft;
        SKPaint paintWhiteTextAtLeft_30;
        SKPaint paintWhiteTextAtLeft_L;
        SKPaint paintGrayFill;

        Label mLabelFairwayName;

		string HoleName(int index)
		{
			// Groups of nine map to letters: index 1..9 gives A, 10..18 gives B, up to 36 for D;
			// the remainder 0 becomes 9, so 18 gives "B9" and 10 gives "B1". Indexes above 36 get
			// no letter (37 gives "1"), and index 0 gives "9".
			int indexL = (index + 8) / 9;
			int indexN = index % 9;
			if (indexN == 0)
				indexN = 9;

            string str = "";
            if (indexL == 1)
                str = "A";
            else if (indexL == 2)
                str = "B";
            else if (indexL == 3)
                str = "C";
            else if (indexL == 4)
                str = "D";

            str += indexN.ToString();
            return str;
        }

        string HoleName_Letter(int index)
        {
            // Same grouping as HoleName without the number; 19 gives "C", and 0 or anything above
            // 36 gives an empty string.
            int indexL = (index + 8) / 9;

            string str = "";
            if (indexL == 1)
                str = "A";
            else if (indexL == 2)
                str = "B";
            else if (indexL == 3)
                str = "C";
            else if (indexL == 4)
                str = "D";

            return str;
        }

        void DrawArrow(double x1, double y1, double x2, double y2, SKCanvas c)
        {
            double xMid;
            double yMid;
            // Arrow head length is 30 units scaled by m_a; DrawArrowCord is the same drawing with
            // a 15-unit head.
            double d2 = 30f * m_a;
            // Finds the point d2 back from the tip along the shaft, then swings it 20 degrees each
            // way about the tip to get the two barbs.
            GetMidPoint(out xMid, out yMid, x1, y1, x2, y2, d2);
            double x21;
            double y21;
            RotatePoint(out x21, out y21, x2, y2, xMid, yMid, 20);
            double x31;
            double y31;
            RotatePoint(out x31, out y31, x2, y2, xMid, yMid, -20);

            c.DrawLine((float)x1, (float)y1, (float)x2, (float)y2, paintRedDot);
            c.DrawLine((float)x21, (float)y21, (float)x2, (float)y2, paintRedDot);
            c.DrawLine((float)x31, (float)y31, (float)x2, (float)y2, paintRedDot);
        }

        void DrawArrowCord(double x1, double y1, double x2, double y2, SKCanvas c)
        {
            double xMid;
            double yMid;
            // Half the head length of DrawArrow; otherwise identical.
            double d2 = 15f * m_a;
            GetMidPoint(out xMid, out yMid, x1, y1, x2, y2, d2);
            double x21;
            double y21;
            RotatePoint(out x21, out y21, x2, y2, xMid, yMid, 20);
            double x31;
            double y31;
            RotatePoint(out x31, out y31, x2, y2, xMid, yMid, -20);

            c.DrawLine((float)x1, (float)y1, (float)x2, (float)y2, paintRedDot);
            c.DrawLine((float)x21, (float)y21, (float)x2, (float)y2, paintRedDot);
            c.DrawLine((float)x31, (float)y31, (float)x2, (float)y2, paintRedDot);
        }

        void GetMidPoint(out double xNew, out double yNew, double x1, double y1, double x2, double y2, double d2)
        {
            // Despite the name, the result is the point at distance d2 from (x2, y2) toward (x1,
            // y1), not the midpoint; from (0,0) to (100,0) with d2 = 30 it returns (70,0).
            double dx = x2 - x1;
            double dy = y2 - y1;
            double d = Math.Sqrt(dx * dx + dy * dy);
            double dd = 0;
            // Coincident points leave dd at 0, so the result is (x2, y2) instead of a division by
            // zero; if d2 exceeds d the point lands beyond (x1, y1).
            if (d > 0)
                dd = d2 / d;

            xNew = x2 - dx * dd;
            yNew = y2 - dy * dd;
        }

        void RotatePoint(out double xNew, out double yNew, double x0, double y0, double x, double y, double angle)
        {
            // Expanding with fa = -angle gives x' = dx·cos(angle) - dy·sin(angle) and y' =
            // dx·sin(angle) + dy·cos(angle), a standard rotation of (x, y) about (x0, y0) by angle
            // degrees; on a y-down canvas this turns clockwise on screen.
            double fa = -angle * Math.PI / 180;
            double fc = Math.Cos(fa);
            double fs = Math.Sin(fa);

            double dx = x - x0;
            double dy = y - y0;

            xNew = dx * fc + dy * fs + x0;
            yNew = -dx * fs + dy * fc + y0;
        }
        bool GetEdgeCord(out int xOut, out int yOut, int x1, int y1, int x2, int y2, byte gray)
        {
            // Walks the straight line from (x1, y1) to (x2, y2) over mBuf and reports the first
            // pixel whose byte differs from gray; on a false return the outputs stay at the start
            // point.
            xOut = x1;
            yOut = y1;

            double dx = x2 - x1;
            double dy = y2 - y1;
            // Only downward or level lines are scanned, which lets the steep branch step y upward
            // without a reverse case.
            if (dy < 0)
                return false;

            // Both endpoints must lie inside the bitmap, so every index computed along the line
            // stays inside mBuf.
            if (x1 >= mWidthBmp || x2 >= mWidthBmp || y1 >= mHeightBmp || y2 >= mHeightBmp)
                return false;
            if (x1 < 0 || x2 < 0 || y1 < 0 || y2 < 0)
                return false;

            // Steep lines step one row at a time; from (0,0) to (2,10) the slope is 0.2, so row 5
            // checks x = 1. An exact 45-degree line, or a zero-length one, matches neither branch
            // and returns false.
            if (Math.Abs(dy) > 0 && Math.Abs(dy) > Math.Abs(dx))
            {
                double df = 1.0 * dx / dy;

                for (int y = y1; y <= y2; y++)
                {
                    int x = (int)(x1 + df * (y - y1));
                    // mBuf is indexed row-major with mWidthBmp bytes per row.
                    int k = y * mWidthBmp + x;
                    if (mBuf[k] != gray)
                    {
                        xOut = x;
                        yOut = y;
                        return true;
                    }
                }
            }
            else if (Math.Abs(dx) > 0 && Math.Abs(dx) > Math.Abs(dy))
            {
                // Shallow lines step one column at a time, in whichever direction x2 lies, with y
                // truncated toward zero.
                double df = 1.0 * dy / dx;

                if (x1 < x2)
                {
                    for (int x = x1; x <= x2; x++)
                    {
                        int y = (int)(y1 + df * (x - x1));
                        int k = y * mWidthBmp + x;
                        if (mBuf[k] != gray)
                        {
                            xOut = x;
                            yOut = y;
                            return true;
                        }
                    }
                }
                else
                {
                    for (int x = x1; x >= x2; x--)
                    {
                        int y = (int)(y1 + df * (x - x1));
                        int k = y * mWidthBmp + x;
                        if (mBuf[k] != gray)
                        {
                            xOut = x;
                            yOut = y;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        bool CheckGpsAtBmp(int widthBmp, int heigthBmp, double j, double w)
        {
            double xb;
            double yb;
            // True only when the projected point falls in [0, widthBmp) by [0, heigthBmp); the
            // separate < 0 tests matter because truncation would turn -0.5 into 0.
            FromGpsToBmpCord(out xb, out yb, j, w);

            if (xb < 0 || (int)xb >= widthBmp)
                return false;
            if (yb < 0 || (int)yb >= heigthBmp)
                return false;

            return true;
        }

        void FromGpsToBmpCord(out double xb, out double yb, double j, double w)
        {
            FromGpsToXYdistance(out double xa, out double ya, j, w);

            // Bitmap y grows downward while distance y grows upward, hence the sign flip on ya.
            // With m_C at bmp (500,500) and distance (0,0) and a ratio of 2, distance (10,10) maps
            // to bmp (520,480).
            xb = m_C.xb + (xa - m_C.xa) * mAtio_bmp_distance;
            yb = m_C.yb + (-ya + m_C.ya) * mAtio_bmp_distance;
        }

        void FromGpsToXYdistance(out double xa, out double ya, double j, double w)
        {
            double j0 = m_C.j;
            double w0 = m_C.w;
            // Each axis is measured separately, j with w held at w0 and w with j held at j0, and
            // the helper result is multiplied by 1000.
            double jd = Utils.CalcGPSDistanceSub(j0, w0, j, w0) * 1000;
            double wd = Utils.CalcGPSDistanceSub(j0, w0, j0, w) * 1000;

            double d_j = j - j0;
            double d_w = w - w0;
            // jd is negated when j < j0 and wd when w < w0, so the quadrant follows the raw
            // coordinate differences.
            if (d_j < 0)
                jd = -jd;
            if (d_w < 0)
                wd = -wd;

            double f = m_fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            // Rotates the offsets by -m_fRadian so the course axis lines up with the map;
            // FromXYdistanceToGps applies the matching inverse.
            double x = jd * fc + wd * fs;
            double y = -jd * fs + wd * fc;
            // Scaled by the constant 1.0936133 and rounded to one decimal with Math.Round's
            // default to-even rule.
            xa = Math.Round(x * 1.0936133, 1);
            ya = Math.Round(y * 1.0936133, 1);
        }

        void FromGpsToXYdistanceN(out double xa, out double ya, double j, double w, double j0, double w0, double fRadian)
        {
            // Same computation as FromGpsToXYdistance, but the centre and rotation come from the
            // arguments instead of m_C and m_fRadian, so it can place points for a hole other than
            // the loaded one.
            double jd = Utils.CalcGPSDistanceSub(j0, w0, j, w0) * 1000;
            double wd = Utils.CalcGPSDistanceSub(j0, w0, j0, w) * 1000;

            double d_j = j - j0;
            double d_w = w - w0;
            if (d_j < 0)
                jd = -jd;
            if (d_w < 0)
                wd = -wd;

            double f = fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            double x = jd * fc + wd * fs;
            double y = -jd * fs + wd * fc;
            xa = Math.Round(x * 1.0936133, 1);
            ya = Math.Round(y * 1.0936133, 1);
        }

        // 这是一个sin和cos组成的矩阵，表示xa,ya这个点围绕原坐标进行了旋转，旋转角度是fRadian。
        void FromXYdistanceToGps(out double j, out double w, double xb, double yb)
        {
            // Takes bitmap coordinates despite the name. Because bitmap y is flipped, this
            // rotation is the inverse of FromGpsToXYdistance, and subtracting ya restores the
            // upward w direction. The result is anchored at m_C.j/m_C.w and skips the distance
            // step by using the pixel-to-GPS ratios.
            double x = xb - m_C.xb;
            double y = yb - m_C.yb;

            double f = m_fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            double xa = x * fc + y * fs;
            double ya = -x * fs + y * fc;
            j = m_C.j + xa * mAtio_j_bmp;
            w = m_C.w - ya * mAtio_w_bmp;
        }

        // 以C为中心，fRadian为旋转变量
        void FromXYdistanceToGpsN(out double j, out double w, double xb, double yb, CordM C, double fRadian)
        { 
            // Same inverse as FromXYdistanceToGps, anchored at the given C and rotation rather
            // than the loaded hole's.
            double x = xb - C.xb;
            double y = yb - C.yb;

            double f = fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            double xa = x * fc + y * fs;
            double ya = -x * fs + y * fc;
            j = C.j + xa * mAtio_j_bmp;
            w = C.w - ya * mAtio_w_bmp;
        }

        void FromXYdistanceToGps_StartCord(out double j, out double w, double xb, double yb)
        {
            // Identical arithmetic to FromXYdistanceToGps.
            double x = xb - m_C.xb;
            double y = yb - m_C.yb;

            double f = m_fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            double xa = x * fc + y * fs;
            double ya = -x * fs + y * fc;
            j = m_C.j + xa * mAtio_j_bmp;
            w = m_C.w - ya * mAtio_w_bmp;
        }

        void FromGpsToXYdistance(ref Cord c, double j, double w)
        {
            // Fills only xa and ya of c; the bitmap and view fields are left as they were.
            FromGpsToXYdistance(out c.xa, out c.ya, j, w);
        }

        void FromGpsToXY(out double xa, out double ya, double j, double w,
            double jCenter, double wCenter, double fRadian)
        {
            // Same computation as FromGpsToXYdistanceN with the parameters renamed.
            double j0 = jCenter;
            double w0 = wCenter;
            double jd = Utils.CalcGPSDistanceSub(j0, w0, j, w0) * 1000;
            double wd = Utils.CalcGPSDistanceSub(j0, w0, j0, w) * 1000;

            double d_j = j - j0;
            double d_w = w - w0;
            if (d_j < 0)
                jd = -jd;
            if (d_w < 0)
                wd = -wd;

            double f = fRadian;
            double fc = Math.Cos(f);
            double fs = Math.Sin(f);

            double x = jd * fc + wd * fs;
            double y = -jd * fs + wd * fc;
            xa = Math.Round(x * 1.0936133, 1);
            ya = Math.Round(y * 1.0936133, 1);
        }

        void FromXYdistanceToBmpCord(ref Cord c)
        {
            // Inverse of FromBmpCordToXYdistance: shifting one and then the other returns the
            // original point, apart from floating-point rounding.
            c.xb = m_C.xb + (c.xa - m_C.xa) * mAtio_bmp_distance;
            c.yb = m_C.yb + (-c.ya + m_C.ya) * mAtio_bmp_distance;
        }

        void FromBmpCordToXYdistance(ref Cord c)
        {
            // Distance offset = pixel offset / mAtio_bmp_distance, with y negated; 20 pixels below
            // m_C at ratio 2 is 10 units lower in ya.
            c.xa = m_C.xa + (c.xb - m_C.xb) / mAtio_bmp_distance;
            c.ya = m_C.ya - (c.yb - m_C.yb) / mAtio_bmp_distance;
        }

        void FromViewToBmpCord(ref Cord c)
        {
            // Inverse of FromBmpToViewCord; uses the ratios set by FromBmpToViewCord_All, so it is
            // stale until that runs after mRectBmp changes.
            c.xb = (c.xv - mRectBmp.Left) / mRectAtioX_view_bmp;
            c.yb = (c.yv - mRectBmp.Top) / mRectAtioY_view_bmp;
        }

        void FromBmpToViewCord(ref Cord c)
        {
            c.xv = mRectBmp.Left + c.xb * mRectAtioX_view_bmp;
            c.yv = mRectBmp.Top + c.yb * mRectAtioY_view_bmp;
        }

        void FromBmpToViewCord_All()
        {
            // View pixels per bitmap pixel on each axis.
            mRectAtioX_view_bmp = (mRectBmp.Right - mRectBmp.Left) / mWidthBmp;
            mRectAtioY_view_bmp = (mRectBmp.Bottom - mRectBmp.Top)/ mHeightBmp;
            // Distance units per view pixel, using the average of the two axis ratios: with
            // mAtio_bmp_distance = 2 and ratios 1.5 and 2.5, 2 / 2 / 4 = 0.25.
            mAtio_distance_view = 2.0 / mAtio_bmp_distance / (mRectAtioX_view_bmp + mRectAtioY_view_bmp);

            // Hole 0 has no per-hole points, so only the ratios are updated.
            if (mIndexHole < 1)
                return;

            double left = mRectBmp.Left;
            double top = mRectBmp.Top;
            double rx = mRectAtioX_view_bmp;
            double ry = mRectAtioY_view_bmp;

            for (int k = 0; k < mvMark.Count; k++)
            {
                Cord c21 = mvMark[k];
                c21.xv = left + c21.xb * rx;
                c21.yv = top + c21.yb * ry;
            }

            m_Green_C.xv = left + m_Green_C.xb * rx;
            m_Green_C.yv = top + m_Green_C.yb * ry;

            m_C.xv = left + m_C.xb * rx;
            m_C.yv = top + m_C.yb * ry;

            m_Hole.xv = left + m_Hole.xb * rx;
            m_Hole.yv = top + m_Hole.yb * ry;
            // Flag tap box 24·m_a wide, from 10·m_a left to 14·m_a right of the hole, rising
            // 24·m_a above it.
            mRectBmpToFlagCordV.Left = (float)(m_Hole.xv - 10 * m_a);
            mRectBmpToFlagCordV.Right = (float)(m_Hole.xv + 14 * m_a);
            mRectBmpToFlagCordV.Bottom = (float)(m_Hole.yv);
            mRectBmpToFlagCordV.Top = (float)(m_Hole.yv - 24 * m_a);

            m_Mid.xv = left + m_Mid.xb * rx;
            m_Mid.yv = top + m_Mid.yb * ry;

            m_Drop.xv = left + m_Drop.xb * rx;
            m_Drop.yv = top + m_Drop.yb * ry;

            m_Drop_2.xv = left + m_Drop_2.xb * rx;
            m_Drop_2.yv = top + m_Drop_2.yb * ry;

            m_Ball.xv = left + m_Ball.xb * rx;
            m_Ball.yv = top + m_Ball.yb * ry;

            m_MidSide.xv = left + m_MidSide.xb * rx;
            m_MidSide.yv = top + m_MidSide.yb * ry;

            m_MidSideB.xv = left + m_MidSideB.xb * rx;
            m_MidSideB.yv = top + m_MidSideB.yb * ry;

            if (m_MarkNearBall != null)
            {
                m_MarkNearBall.xv = left + m_MarkNearBall.xb * rx;
                m_MarkNearBall.yv = top + m_MarkNearBall.yb * ry;
            }
        }

        void FromBmpToViewCord_All_CourtTotal()
        {
            // The ratio part of FromBmpToViewCord_All alone, for the whole-course view where no
            // per-hole points are projected.
            mRectAtioX_view_bmp = (mRectBmp.Right - mRectBmp.Left) / mWidthBmp;
            mRectAtioY_view_bmp = (mRectBmp.Bottom - mRectBmp.Top) / mHeightBmp;
            mAtio_distance_view = 2.0 / mAtio_bmp_distance / (mRectAtioX_view_bmp + mRectAtioY_view_bmp);
        }

        double GetDistanceFromView(Cord c1, Cord c2)
        {
            double dx = c1.xv - c2.xv;
            double dy = c1.yv - c2.yv;

            // Whole units through mAtio_distance_view, so it reflects the current zoom only after
            // the ratios are refreshed.
            return Math.Round(Math.Sqrt(dx * dx + dy * dy) * mAtio_distance_view);
        }

        double GetDistanceFromBmp(Cord c1, Cord c2)
        {
            double dx = c1.xb - c2.xb;
            double dy = c1.yb - c2.yb;

            // Works in bitmap space and is independent of zoom: a 30-by-40 pixel gap at ratio 2
            // gives 50 / 2 = 25.
            return Math.Round(Math.Sqrt(dx * dx + dy * dy) / mAtio_bmp_distance);
        }

        double GetDistanceHoleFromBmp(Cord c1, CordHole c2)
        {
            double dx = c1.xb - c2.xb;
            double dy = c1.yb - c2.yb;

            return Math.Round(Math.Sqrt(dx * dx + dy * dy) / mAtio_bmp_distance);
        }

        // 获取两bmp点的方向度数
        double GetAngleFromBmp(double x0, double y0, double x1, double y1)
        {
            // Bearing in degrees measured from +y toward +x, in [0, 360) and rounded to two
            // decimals; coincident points return 0.
            double dx = x1 - x0;
            double dy = y1 - y0;

            double toDegree = 180 / Math.PI;
            double angle = 0;
            if (dx == 0)
            {
                if (dy == 0)
                {
                    return 0;
                }
                else if (dy < 0)
                {
                    angle = 180;
                }
                else
                {
                    angle = 0;
                }
            }
            else if (dy == 0)
            {
                if (dx > 0)
                    angle = 90;
                else
                    angle = 270;
            }
            else
            {
                // at is the angle above the x axis. Tracing: (1,1) gives 90-45 = 45, (1,-1) gives
                // 135, (-1,-1) gives 225 and (-1,1) gives 315.
                double at = toDegree * Math.Atan2(Math.Abs(dy), Math.Abs(dx));
                if (dy < 0)
                {
                    if (dx >= 0)
                        angle = 90 + at;
                    else
                        angle = 270 - at;
                }
                else
                {
                    if (dx >= 0)
                        angle = 90 - at;
                    else
                        angle = 270 + at;
                }

            }

            angle %= 360;
            return Math.Round(angle, 2);
        }

        // 读取一个球洞地图及标记信息
        bool BeginOneHoleMain()
        {
            // Polls every 20 ms until the canvas has a non-negative size, blocking the calling
            // thread meanwhile.
            while(mHeightCanvas < 0 || mWidthCanvas <0)
            {
                Thread.Sleep(20);
            }
            try
			{
                // Hole 0 is the whole-course view and takes its own loader; any exception there
                // returns false before the threads start and before the last hole is saved.
                if (mIndexHole != 0)
                    BeginOneHoleSub();
                else
                    BeginOneHoleSub_00();
            }
            catch (Exception)
            {
                return false;
            }

            // Both threads run in parallel with the caller, so the log post and the hole refresh
            // may finish after this method has returned true.
            Thread thPost = new Thread(new ThreadStart(PostActionSub));
            thPost.Start();

            //获得球洞坐标
			Thread thGetHole = new Thread(new ThreadStart(GetHolePosAtChangeHole));
			thGetHole.Start();

            //记录上次信息
            string s = mCourtId + "," + mIndexHole.ToString();
            // Stores "courtId,holeIndex" so the next start can reopen the same hole.
            string sP = System.IO.Path.Combine(mLocalAppDataPath, "prevCourtHole.b");
            MyTool.LocalWriteData(s, sP);

			return true;
        }

        // 读取一个球洞地图及标记信息
        void BeginOneHoleSub()
        {
            // mvFairway keeps two entries per hole; the odd entry holds the map here, while the
            // even entry (index (hole-1)*2) holds m_Hole. Hole 1 uses entry 1 and hole 3 uses
            // entry 5.
            int index = (mIndexHole - 1) * 2 + 1;

            if (mIndexHole < 1 || index > mvFairway.Count)
				return;

            if (mStepAtFairway != 5)
            {
                Fairway fy = mvFairway[index];
                // stepShow 0 means not yet loaded, so the image is read now; 1 means another
                // thread is loading, so this polls until it moves on; other values use the loaded
                // data.
                if (fy.stepShow == 0)
                {
					ReadOneHole_Img_j(mIndexHole);
                }
                else if (fy.stepShow == 1)
                {
                    while (fy.stepShow == 1)
                    {
                        System.Threading.Thread.Sleep(20);
                    }
                }
                // Par 3 holes open zoomed to the green, others show the whole hole.
                if (fy.par == 3)
                    ZoomToGreenCordMain();
                else
                    ZoomToZoomAll();
            }
            else
            {
                ZoomToZoomAll_ShowRecord();
            }
            mIndexLetterSelect = (mIndexHole - 1) / 9;
            mIndexNumSelect = (mIndexHole - 1) % 9;
        }

        void PressPrev()
        {
            int oldIndex = mIndexHole;
            // Stepping below 0 wraps to the last hole; 0 itself stays valid as the whole-course
            // view.
            mIndexHole--;
            if (mIndexHole < 0)
                mIndexHole = mNumFairway;

			// On failure it restores the old hole and loads it again, ignoring the result of that
			// second load.
			if (!BeginOneHoleMain())
			{
				mIndexHole = oldIndex;
				mIndexLetterSelect = (mIndexHole - 1) / 9;
				mIndexNumSelect = (mIndexHole - 1) % 9;
				BeginOneHoleMain();
			}
		}

        void PressNext()
        {
            int oldIndex = mIndexHole;
            mIndexHole++;
            // Stepping past the last hole wraps to 0, the whole-course view.
            if (mIndexHole > mNumFairway)
                mIndexHole = 0;

			if (!BeginOneHoleMain())
			{
				mIndexHole = oldIndex;
				mIndexLetterSelect = (mIndexHole - 1) / 9;
				mIndexNumSelect = (mIndexHole - 1) % 9;
				BeginOneHoleMain();
			}
		}

        void PostActionSub()
		{
            // Builds a one-entry log marked "come" with the court id and local time, serialized as
            // a JSON list; the response is not read.
            ActionLogModel aLog = new ActionLogModel();
            DateTime n = System.DateTime.Now;
            n = n.ToLocalTime();
            aLog.logtime = n.ToString();
            aLog.uid = mCourtId;
            aLog.action = "come";

            List<ActionLogModel> vLog = new List<ActionLogModel>
            {
                aLog
            }; 

            string sInfo = Newtonsoft.Json.JsonConvert.SerializeObject(vLog);
            mPageUserBase.MyHttp("POST", "api/BRIRATECActionLog", sInfo, 10, LocalCookie);
        }

        void GetHolePosBegin()
        {
            string sVerP = System.IO.Path.Combine(mLocalAppDataPath, "Hole_ver_" + mCourtId + ".b");
            string sHoleXYP = System.IO.Path.Combine(mLocalAppDataPath, "Hole_str_" + mCourtId + ".b");

            // Applies the cached copy first when it looks usable (version at least 6 chars, data
            // over 20), so positions show even if the requests below fail.
            string sVer = MyTool.LocalReadData(sVerP);
            string sHoleXY = MyTool.LocalReadData(sHoleXYP);
            if (sVer.Length >= 6 && sHoleXY.Length > 20)
            {
                HoleStrN(sVer, sHoleXY);
			}

            string sKeyGet;
            sKeyGet = "api/BRIRATECHoleVersion?uid=" + mCourtId;
            //hole版本
            string sHoleVer = mPageUserBase.MyHttp("GET", sKeyGet, "", 10, null);
            // An empty reply, a non-zero returncode or null data ends the refresh and leaves the
            // cache as it is.
            if (sHoleVer == "")
                return;

            ResultMsg res;
            res = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(sHoleVer);
            if (res.returncode != 0 || res.data == null)
                return;

            string sV_New = res.data.ToString();
            // A matching version means the cache is current, so the coordinate request is skipped.
            if (sV_New == sVer)
            {
                return;
            }

            //hole坐标
            string sHoleXY_New;
            sKeyGet = "api/BRIRATECHoleXY?uid=" + mCourtId;
            sHoleXY_New = mPageUserBase.MyHttp("GET", sKeyGet, "", 10, null);
            if (sHoleXY_New == "")
                return;

            ResultMsg res1;
            res1 = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(sHoleXY_New);
            if (res1.returncode != 0 || res1.data == null)
                return;

            string s2 = res1.data.ToString();
            // Applies the new data before writing the version and coordinates to the cache.
            HoleStrN(sV_New, s2);
			MyTool.LocalWriteData(sV_New, sVerP);
			MyTool.LocalWriteData(s2, sHoleXYP);
        }

		void GetHolePosAtChangeHole()
		{
            // Pushes the positions already in memory for the current hole to the dialog first; the
            // repaint is marshalled to the UI thread because this runs on the background thread
            // from BeginOneHoleMain.
            if(mIndexHole > 0)
            {
                CordHole hole = mvFairway[(mIndexHole - 1) * 2].m_Hole;
                mDlgSelectHole.SetHolePos(hole.sDateHole, hole.sHole);
                Device.BeginInvokeOnMainThread(() =>
                {
                    mCanvasView.InvalidateSurface();
                });
            }

            string sKeyGet;
			string sVerP = System.IO.Path.Combine(mLocalAppDataPath, "Hole_ver_" + mCourtId + ".b");
            string sHoleXYP = System.IO.Path.Combine(mLocalAppDataPath, "Hole_str_" + mCourtId + ".b");

            // Unlike GetHolePosBegin, the cached coordinates are not reapplied here; only the
            // cached version is read, to decide whether to fetch.
            string sVer = MyTool.LocalReadData(sVerP);

            //hole版本
            {
				sKeyGet = "api/BRIRATECHoleVersion?uid=" + mCourtId;
				string sHoleVer = mPageUserBase.MyHttp("GET", sKeyGet, "", 10, null);
				if (sHoleVer == "")
					return;

				ResultMsg res;
				res = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(sHoleVer);
				if (res.returncode != 0 || res.data == null)
					return;

				string sV_New = res.data.ToString();
                if (sV_New == sVer)
                {
                    return;
                }

                //hole坐标
                string sHoleXY_New;
                sKeyGet = "api/BRIRATECHoleXY?uid=" + mCourtId;
                sHoleXY_New = mPageUserBase.MyHttp("GET", sKeyGet, "", 10, null);
                if (sHoleXY_New == "")
                    return;

                ResultMsg res1;
                res1 = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultMsg>(sHoleXY_New);
                if (res1.returncode != 0 || res1.data == null)
                    return;

                string s2 = res1.data.ToString();
                HoleStrN(sV_New, s2);
                MyTool.LocalWriteData(sV_New, sVerP);
                MyTool.LocalWriteData(s2, sHoleXYP);
            }
        }

        bool HoleStrN(string sVer, string sHoleXY)
        {
			try
			{
				// Any exception from parsing or indexing is reported as false, so callers never
				// see malformed server data throw.
				return HoleStrN_Sub(sVer, sHoleXY);
			}
			catch (Exception)
			{
			}
			return false;
		}
        bool HoleStrN_Sub(string sVer, string sHoleXY)
        {
			List<BRIRATEC_HoleXY> vHole;
			vHole = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BRIRATEC_HoleXY>>(sHoleXY);
			// The list must have one entry per hole; otherwise nothing is changed.
			int nCount = vHole.Count;
			if (nCount != mNumFairway)
				return false;

            DateTime t2 = DateTime.Now;
			for (int k = 0; k < nCount; k++)
			{
				BRIRATEC_HoleXY hxy = vHole[k];
				Fairway fy = mvFairway[k * 2];
				CordHole c = fy.m_Hole;

                string sV = hxy.version;
                bool bOK = false;
                // The first eight characters of a 10-character version are read as year, month and
                // day; a parse failure leaves t1 at DateTime.MinValue, which counts as too old.
                if (sV != null && sV.Length == 10)
                {
                    string sT = sV.Substring(0, 4) + "-" + sV.Substring(4, 2) + "-" + sV.Substring(6, 2) + " 00:00:00";
                    DateTime t1;
                    DateTime.TryParse(sT, out t1);

                    // Positions are accepted only if that date is at most 7 days before now;
                    // future dates also pass because the difference is negative.
                    if ((t2 - t1).TotalDays <= 7)
                        bOK = true;
                }
                if (!bOK)
                {
    				// A stale or missing position puts the hole at the fairway centre with empty
    				// labels.
    				c.xa = 0;
    				c.ya = 0;

					c.xb = fy.m_C.xb;
					c.yb = fy.m_C.yb;

					c.sDateHole = "";
					c.sHole = "";
					continue;
                }

				c.xa = hxy.X;
				c.ya = hxy.Y;

				// Distance to bitmap as in FromXYdistanceToBmpCord, but using this hole's own m_C
				// and ratio.
				c.xb = fy.m_C.xb + c.xa * fy.mAtio_bmp_distance;
				c.yb = fy.m_C.yb - c.ya * fy.mAtio_bmp_distance;

                c.sDateHole = sV.Substring(4, 2) + "-" + sV.Substring(6, 2);

				// Label rows are rounded Y first, then the side of X: X = -3.6 and Y = 152.4 give
				// "152, 4L".
				int nY = (int)Math.Round(c.ya);
				int nX = (int)Math.Round(c.xa);

				if (nX > 0)
					c.sHole = nY.ToString() + ", " + nX.ToString() + "R";
				else if (nX < 0)
					c.sHole = nY.ToString() + ", " + (-nX).ToString() + "L";
				else
					c.sHole = nY.ToString() + ", " + (nX).ToString();
			}

            if(mIndexHole > 0)
            {
                CordHole hole = mvFairway[(mIndexHole - 1) * 2].m_Hole;
                mDlgSelectHole.SetHolePos(hole.sDateHole, hole.sHole);
                Device.BeginInvokeOnMainThread(() =>
                {
                    mCanvasView.InvalidateSurface();
                });
            }

			return true;
        }

        byte[] ReadJpgN_buf(string mNamePathJpg)
        {
            // Returns null for a missing file; otherwise the whole file is read and unswapped, and
            // the bytes are returned still encoded.
            if (!System.IO.File.Exists(mNamePathJpg))
                return null;

            byte[] buf;
            using (System.IO.FileStream fs = new System.IO.FileStream(mNamePathJpg,System.IO.FileMode.Open))
            {
                int nLen = (int)fs.Length;
                buf = new byte[nLen];
                fs.Read(buf, 0, nLen);
                fs.Dispose();
                fs.Close();
            }

            Jpg999_j(ref buf);

            return buf;
        }

        byte[] ReadPngN_j(string mNamePathPng)
        {
            if (!System.IO.File.Exists(mNamePathPng))
                return null;

            byte[] buf;
            using (System.IO.FileStream fs = new System.IO.FileStream(mNamePathPng, System.IO.FileMode.Open))
            {
                int nLen = (int)fs.Length;
                buf = new byte[nLen];
                fs.Read(buf, 0, nLen);
                fs.Dispose();
                fs.Close();
            }
            Jpg999_j(ref buf);

            // Decoding happens only after Jpg999_j, so SkiaSharp sees the restored bytes; a failed
            // decode returns null.
            SKBitmap bitmap = SKBitmap.Decode(buf);
            if (bitmap == null)
                return null;

            SKColor[] cs = bitmap.Pixels;
            int nLen2 = bitmap.Width * bitmap.Height;
            byte[] buf2 = new byte[nLen2];
            // Reduces the image to one byte per pixel in row-major order, the same layout
            // GetEdgeCord reads from mBuf: gray pixels keep their level, and any coloured pixel
            // becomes 249.
            for (int i = 0; i < nLen2; i++)
            {
                SKColor c = cs[i];
                if (c.Red == c.Green && c.Red == c.Blue)
                {
                    buf2[i] = c.Red;
                    continue;
                }
                buf2[i] = 249;// 其他区域
            }

            return buf2;
        }

        void Jpg999_j(ref byte[] buf)
        {
            // Swaps bytes 0..998 with bytes 999..1997 using a temporary copy; applying it twice
            // restores the input. The buffer needs at least 1998 bytes, or Array.Copy throws.
            int n = 999;
            byte[] bufNew = new byte[n];
            Array.Copy(buf, n, bufNew, 0, n);
            Array.Copy(buf, 0, buf, n, n);
            Array.Copy(bufNew, 0, buf, 0, n);
        }
    }
}
