using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;

using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Rg.Plugins.Popup.Services;

namespace WelreTix
{
    public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {
        // One wake of GpsWork may carry several queued fixes, so both events reset themselves.
        AutoResetEvent Done_Gps = new AutoResetEvent(false);
        AutoResetEvent Done_GpsTest = new AutoResetEvent(false);
        static object somePrivateStaticObject_Gps = new object();
        static object somePrivateStaticObject_ReadCourt = new object();

        /// <summary>
        /// Loads the course in mPathCourt: the hole count and the overview rows, one empty pair of
        /// Fairway entries per hole, the whole-course files, then every hole. The return button
        /// stays hidden and the course counts as not loaded until the end. On success the detail
        /// page gets its cover and the enter button, and the canvas shows a hole.
        /// </summary>
        private Boolean LoadAllHoleN_sub_sub()
        {
            mbLoadingData = true;
            mCourtId_DataLoaded = "";
            mStepShowMain = 1;

            string[] vs = ReadCourtText();
            if (vs == null)
            {
                return false;
            }
            int nHole = int.Parse(vs[0].Trim());
            // Holes are named A1 to D9, so a course has at most 36.
            if (nHole < 1 || nHole > 36 || vs.Length < 3 + nHole)
            {
                return false;
            }
            List<int> vXYAll = new List<int>();
            List<Fairway> vFairway = new List<Fairway>();
            for (int i = 0; i < nHole; i++)
            {
                string[] vsRow = vs[3 + i].Split(',');
                if (vsRow.Length != 9)
                {
                    return false;
                }
                foreach (string s in vsRow)
                {
                    vXYAll.Add(int.Parse(s.Trim()));
                }
                vFairway.Add(new Fairway());
                vFairway.Add(new Fairway());
            }
            mNumFairway = nHole;
            mvXYAll = vXYAll;
            mvFairway = vFairway;

            if (!Read_0_0_Img_j())
            {
                return false;
            }
            mStepShowMain = 2;

            for (int iHole = 1; iHole <= nHole; iHole++)
            {
                if (!ReadOneHole_Img_j(iHole))
                {
                    return false;
                }
            }

            // The canvas opens on the hole saved in prevCourtHole.b for this course, else on A1.
            int iHoleShow = 1;
            string[] vsPrev = MyTool.LocalReadData(Path.Combine(mLocalAppDataPath, "prevCourtHole.b")).Split(',');
            if (vsPrev.Length == 2 && vsPrev[0] == mCourtId && int.TryParse(vsPrev[1], out int iHolePrev)
                && iHolePrev >= 1 && iHolePrev <= nHole)
            {
                iHoleShow = iHolePrev;
            }
            SelectHole_Begin(out string sHoleDate, out string sHoleXY, (iHoleShow - 1) / 9, (iHoleShow - 1) % 9, iHoleShow, 1);

            mCourtId_DataLoaded = mCourtId;
            mbLoadingData = false;

            PageCourtDetail pageCourtDetail = mPageCourtDetail;
            if (pageCourtDetail != null)
            {
                // The first call shows the cover that a fresh download brought; the second enables
                // "进入球场" and enters the course at once when the page came from the province list.
                string sCover = Path.Combine(mPathCourt, "000.j");
                if (File.Exists(sCover))
                {
                    pageCourtDetail.SetButtonToThisCourtEnable(GetImageSource_j(sCover));
                }
                pageCourtDetail.SetButtonToThisCourtEnable();
            }
            return true;
        }

        /// <summary>
        /// The whole-course files, beside the hole files in mPathCourt:
        /// - 0_0.t: plain text, one item a line: the hole count N; "jMin,jMax,wMin,wMax", the
        ///   longitudes and latitudes of the left, right, bottom and top edges of 0_1.j and 0_2.p
        ///   (north up, linear); "atioJ,atioW", the degrees of longitude and latitude per pixel of
        ///   the hole images (all holes share one pixel/yard scale); then N rows of 9 ints
        ///   "hole,x1,y1,x2,y2,x3,y3,x4,y4", the hole's line in 0_1.j pixels from the tee to the
        ///   green, a point (0,0) being unused, so the green is the last point set.
        /// - 0_1.j: the overview image (a JPEG with the 999-byte block swap), kept encoded in
        ///   mBmp_0_1_buf.
        /// - 0_2.p: the hole-index map (a PNG with the block swap) of 0_1.j's pixel size: grey
        ///   hole×5 on a hole, 255 off every hole.
        /// Fills the overview fields and returns false when a file is missing or does not fit.
        /// </summary>
        Boolean Read_0_0_Img_j()
        {
            string[] vs = ReadCourtText();
            byte[] buf_0_1 = ReadJpgN_buf(Path.Combine(mPathCourt, "0_1.j"));
            byte[] buf_0_2 = ReadPngN_j(Path.Combine(mPathCourt, "0_2.p"));
            if (vs == null || buf_0_1 == null || buf_0_2 == null)
            {
                return false;
            }
            SKImageInfo info = SKBitmap.DecodeBounds(buf_0_1);
            string[] vsBound = vs[1].Split(',');
            string[] vsAtio = vs[2].Split(',');
            if (info.Width * info.Height != buf_0_2.Length || vsBound.Length != 4 || vsAtio.Length != 2)
            {
                return false;
            }
            mjMin = double.Parse(vsBound[0], CultureInfo.InvariantCulture);
            mjMax = double.Parse(vsBound[1], CultureInfo.InvariantCulture);
            mwMin = double.Parse(vsBound[2], CultureInfo.InvariantCulture);
            mwMax = double.Parse(vsBound[3], CultureInfo.InvariantCulture);
            mAtio_j_bmp = double.Parse(vsAtio[0], CultureInfo.InvariantCulture);
            mAtio_w_bmp = double.Parse(vsAtio[1], CultureInfo.InvariantCulture);
            mWidth_0_2 = info.Width;
            mHeight_0_2 = info.Height;
            mBuf_0_2 = buf_0_2;
            mBmp_0_1_buf = buf_0_1;
            return true;
        }

        /// <summary>
        /// The lines of 0_0.t, or null when it is missing or shorter than its three head lines.
        /// </summary>
        string[] ReadCourtText()
        {
            string[] vs = MyTool.LocalReadData(Path.Combine(mPathCourt, "0_0.t")).Trim().Split('\n');
            if (vs.Length < 3)
            {
                return null;
            }
            return vs;
        }

        /// <summary>
        /// Reads the green view into the hole's even entry and the tee view into its odd entry,
        /// with the green view's pixel/yard scale. stepShow goes 0, 1 (reading), 2 (read), and
        /// back to 0 when a file is missing. A hole another thread is reading is waited for.
        /// </summary>
        Boolean ReadOneHole_Img_j(int iHole)
        {
            int i0 = (iHole - 1) * 2;
            List<Fairway> vFairway = mvFairway;
            if (iHole < 1 || i0 + 1 >= vFairway.Count)
            {
                return false;
            }
            Fairway green = vFairway[i0];
            Fairway start = vFairway[i0 + 1];

            bool bRead = false;
            lock (start)
            {
                if (start.stepShow == 0)
                {
                    green.stepShow = 1;
                    start.stepShow = 1;
                    bRead = true;
                }
            }
            if (!bRead)
            {
                while (start.stepShow == 1)
                {
                    Thread.Sleep(20);
                }
                return start.stepShow == 2;
            }

            bool bOk = false;
            try
            {
                double atio = 0;
                bOk = ReadTextToGreen_Img_N_j(ref atio, ref green, iHole)
                    && green.mBufColor != null && green.mBuf != null
                    && ReadTextStart_Img_N_j(atio, ref start, iHole)
                    && start.mBufColor != null && start.mBuf != null;
            }
            finally
            {
                green.stepShow = bOk ? 2 : 0;
                start.stepShow = bOk ? 2 : 0;
            }
            return bOk;
        }

        /// <summary>
        /// The first paint, and a paint at a new size, take the canvas size in pixels, m_a (canvas
        /// pixels per Forms unit, by which touches are scaled too), the paints and the button
        /// rectangles. Every paint draws the map, the current view, the top-right distances on a
        /// hole, and the buttons on top.
        /// </summary>
        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKImageInfo info = e.Info;
            if (!mbInitCanvas || info.Width != mWidthCanvas || info.Height != mHeightCanvas)
            {
                mWidthCanvas = info.Width;
                mHeightCanvas = info.Height;
                if (mCanvasView.Width > 0)
                {
                    m_a = (float)(info.Width / mCanvasView.Width);
                }
                SetPaint();
                InitButtonRect();
                mbInitCanvas = true;
            }

            mCanvas = e.Surface.Canvas;
            mCanvas.Clear(new SKColor(46, 153, 85));

            // Worker threads change the course state while the UI thread paints; a paint that
            // meets a half-changed state is dropped, and the next one draws it.
            try
            {
                SKBitmap bmp = mBmp;
                if (bmp != null)
                {
                    mCanvas.DrawBitmap(bmp, mRectBmp);
                }

                if (mIndexHole == 0)
                {
                    if (mStepShowMain >= 2)
                    {
                        ShowAll();
                    }
                }
                else if (bmp != null && mIndexHole * 2 <= mvFairway.Count)
                {
                    if (mStepAtFairway == 1)
                    {
                        ShowStep1();
                    }
                    else if (mStepAtFairway == 2)
                    {
                        ShowStep2();
                    }
                    else
                    {
                        ShowStep0();
                    }
                    Show3DisAtTopRight();
                }

                ShowBmpButton();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Button squares of 44 units: return at the top left; lock ball, follow GPS and
        /// horizontal line down the left side; help, green view, tee view and whole hole down the
        /// right side under the distance box; prev and next at the bottom corners.
        /// </summary>
        void InitButtonRect()
        {
            float d = 44 * m_a;
            float xLeft = 8 * m_a;
            float xRight = mWidthCanvas - 8 * m_a - d;

            mRectBmpReturn = SKRect.Create(xLeft, 8 * m_a, d, d);
            mRectBmpToLockBallPos = SKRect.Create(xLeft, 80 * m_a, d, d);
            mRectBmpToStopGps = SKRect.Create(xLeft, 130 * m_a, d, d);
            mRectBmpToHorLine = SKRect.Create(xLeft, 180 * m_a, d, d);

            mRectBmpHelp = SKRect.Create(xRight, 136 * m_a, d, d);
            mRectBmpToGreenCord = SKRect.Create(xRight, 186 * m_a, d, d);
            mRectBmpToStartCord = SKRect.Create(xRight, 236 * m_a, d, d);
            mRectBmpShowAll = SKRect.Create(xRight, 286 * m_a, d, d);

            mRectBmpPrev = SKRect.Create(xLeft, mHeightCanvas - 8 * m_a - d, d, d);
            mRectBmpNext = SKRect.Create(xRight, mHeightCanvas - 8 * m_a - d, d, d);
        }

        /// <summary>
        /// pp is in canvas pixels. A touch on a drawn button runs its action and is consumed. The
        /// view buttons act on a hole only; the flag, drawn in the whole-hole and green views, opens
        /// the hole popup with today's pin.
        /// </summary>
        Boolean CheckButton(Point pp)
        {
            float x = (float)pp.X;
            float y = (float)pp.Y;

            if (!mbLoadingData && mRectBmpReturn.Contains(x, y))
            {
                ToPageCourtDetail_FromCanvas();
            }
            else if (mRectBmpHelp.Contains(x, y))
            {
                DlgUserHelp dlgUserHelp = new DlgUserHelp();
                dlgUserHelp.BeginShow();
            }
            else if (mRectBmpToLockBallPos.Contains(x, y))
            {
                mbLockBallPos = !mbLockBallPos;
                Device.BeginInvokeOnMainThread(() => { mCanvasView.InvalidateSurface(); });
            }
            else if (mRectBmpToStopGps.Contains(x, y))
            {
                mbFollowGps = !mbFollowGps;
                Device.BeginInvokeOnMainThread(() => { mCanvasView.InvalidateSurface(); });
            }
            else if (mRectBmpToHorLine.Contains(x, y))
            {
                ToHorLine();
            }
            else if (mRectBmpToGreenCord.Contains(x, y))
            {
                if (mIndexHole > 0)
                    ZoomToGreenCordMain();
            }
            else if (mRectBmpToStartCord.Contains(x, y))
            {
                if (mIndexHole > 0)
                    ZoomToStartCordMain();
            }
            else if (mRectBmpShowAll.Contains(x, y))
            {
                if (mIndexHole > 0)
                    ZoomToZoomAll();
            }
            else if (mRectBmpPrev.Contains(x, y))
            {
                PressPrev();
            }
            else if (mRectBmpNext.Contains(x, y))
            {
                PressNext();
            }
            else if (mIndexHole > 0 && mStepAtFairway != 1 && mRectBmpToFlagCordV.Contains(x, y))
            {
                ShowDlg_SelectHole();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Android Back: closes the top popup if one is shown, else the top page when what it
        /// uncovers shows something: another page, or the canvas with its grid visible.
        /// </summary>
        public void CloseTopPage()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if (PopupNavigation.Instance.PopupStack.Count > 0)
                    {
                        await PopupNavigation.Instance.PopAsync(false);
                    }
                    else if (Navigation.NavigationStack.Count > 1
                        && (Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] != this || mGridCanvas.IsVisible))
                    {
                        await Navigation.PopAsync(false);
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Spoken on a wake word, from a worker thread: the hole and the distance from the ball to
        /// the flag, in yards, as the canvas shows it. "" when no hole is shown.
        /// </summary>
        public string GetVoiceString()
        {
            int iHole = mIndexHole;
            double dHole = mDistanceBall2Hole;
            if (!IsHoleShown(iHole))
            {
                return "";
            }
            return HoleName(iHole) + "，旗杆" + dHole + "码";
        }

        /// <summary>
        /// The three green distances of the top-right box, back, flag and front, in yards. "" when
        /// no hole is shown.
        /// </summary>
        public string GetVoiceStringB()
        {
            int iHole = mIndexHole;
            double dBack = mDistanceBall2GreenBack;
            double dHole = mDistanceBall2Hole;
            double dFront = mDistanceBall2GreenFront;
            if (!IsHoleShown(iHole))
            {
                return "";
            }
            return "后沿" + dBack + "码，旗杆" + dHole + "码，前沿" + dFront + "码";
        }

        bool IsHoleShown(int iHole)
        {
            Grid gridCanvas = mGridCanvas;
            List<Fairway> vFairway = mvFairway;
            if (gridCanvas == null || !gridCanvas.IsVisible)
            {
                return false;
            }
            return iHole >= 1 && iHole * 2 <= vFairway.Count && vFairway[iHole * 2 - 1].stepShow == 2;
        }
    }
}
