/*
 * Loads one hole's data and shows it on a Skia canvas. Data for one hole is copied from the
 * fairway list into page fields, the ball is placed, and a drawing rectangle is computed for the
 * course bitmap. Each later ball move, by drag or by GPS, refreshes distances, may change the zoom
 * and recomputes the mid points before a redraw is requested. Points such as m_Ball, m_Mid,
 * m_MidSide and m_Hole carry bitmap coordinates (xb, yb) and view coordinates (xv, yv), so the
 * bitmap position has to be set and converted before drawing. mStepAtFairway selects the behaviour
 * (0, 1 or 2 in these branches), and the ShowStep and Show methods paint from this shared state at
 * scale m_a.
 */
using System;
using Color = Xamarin.Forms.Color;
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms.Xaml;

namespace WelreTix
{
    public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {
        /// <summary>
        /// Makes one hole current by copying its Fairway entry into the page fields that every
        /// later step reads: mask buffer, decoded colour bitmap and its size, marks, key points,
        /// par, angles and the bitmap-to-distance ratio. Holes use every second list entry. If the
        /// hole number is below 1 or the index runs past the list, it returns and the previous
        /// hole's state stays in place.
        /// </summary>
        void SetOneFairway_Green()
        {
            // Worked example: hole 1 gives index 0, hole 3 gives index 4; with eight entries, hole
            // 5 (index 8) is rejected by the check below.
            int indexFairway = (mIndexHole - 1) * 2;
            if (mIndexHole < 1 || indexFairway >= mvFairway.Count)
                return;
            Fairway fw = mvFairway[indexFairway];
            mBuf = null;
            mBuf = fw.mBuf;
            mBmp = null;
            // A new bitmap is decoded from the colour bytes on each call, and its width and height
            // become mWidthBmp and mHeightBmp. ZoomToGreenA and SeekLeftRightAtGreen depend on
            // those two values.
            mBmp = SKBitmap.Decode(fw.mBufColor);
            mWidthBmp = mBmp.Width;
            mHeightBmp = mBmp.Height;
            mvMark = fw.mvMark;
            m_C = fw.m_C;
            m_Hole = fw.m_Hole;
            m_Green_B = fw.m_Green_B;
            m_Green_C = fw.m_Green_C;
            m_Green_T = fw.m_Green_T;
            m_angle = fw.m_angle;
            m_fRadian = fw.m_fRadian;
            m_par = fw.par;
            m_angleToNext = fw.angleToNext;

            // m_MidSide starts at the second drop point's bitmap position. Only xb and yb are set,
            // so its view position stays stale until a FromBmpToViewCord call.
            m_Drop_2 = fw.m_Drop_2;
            m_MidSide.xb = m_Drop_2.xb;
            m_MidSide.yb = m_Drop_2.yb;
            m_Drop = fw.m_Drop;
            m_Start = fw.m_Start;
            mAtio_bmp_distance = fw.mAtio_bmp_distance;
        }

        //-------------------------
        void ZoomToGreenA()
        {
            // Without a green centre, the rectangle and view positions are left as they were.
            if (m_Green_C == null)
                return;
            // yUp is taken above the green centre and yDn below the ball. These offsets assume the
            // green lies higher in the bitmap than the ball, and the two are used as the top and
            // bottom ends of the span.
            double yUp = m_Green_C.yb - 32;
            double yDn = m_Ball.yb + 32;
            double height = Math.Abs(yDn - yUp);

            //计算出矩形左右边
            double leftObj = 0;
            double topObj = 0;
            double rightObj = mWidthCanvas;
            double bottomObj = mHeightCanvas;
            // With zero height, the whole canvas is used, which avoids dividing by yDn - yUp below.
            if (height != 0)
            {

                double xTop = m_Green_C.xb;
                double xDn = m_Ball.xb;
                if (xTop > xDn)
                {
                    double tmp = xTop;
                    xTop = xDn;
                    xDn = tmp;
                }
                xTop -= 40;
                xDn += 40;
                double widthObj = Math.Abs(xTop - xDn);
                // scaleObj > scaleOri means the padded span is taller, relative to its width, than
                // the canvas, so height decides the scale. For example, on a 1080x1920 canvas
                // (0.5625), a span 200 wide and 500 high (0.4) is fitted by height.
                double scaleObj = (double)mWidthCanvas / mHeightCanvas;
                double scaleOri = widthObj / height;
                if (scaleObj > scaleOri)
                {
                    //以are.height为基准确定top bottom
                    topObj = 0.9 * mHeightCanvas - yDn * (0.8 * mHeightCanvas) / (yDn - yUp);
                    // Reduces to topObj + scale*mHeightBmp, the bitmap's bottom at the same scale.
                    // Continuing the example with mHeightBmp=800: bottomObj = -100+1600 = 1500.
                    bottomObj = topObj + (0.9 * mHeightCanvas - topObj) * mHeightBmp / yDn;

                    // Clamping to the canvas edges keeps the bitmap covering the canvas
                    // vertically. It can change the effective scale when a clamp applies.
                    if (topObj > 0)
                        topObj = 0;
                    if (bottomObj < mHeightCanvas)
                        bottomObj = mHeightCanvas;

                    double heightObj = (bottomObj - topObj);
                    // Width follows the bitmap's aspect ratio at the chosen height. If that is
                    // narrower than the canvas, the width is set to the canvas width and the
                    // height recomputed and centred, so no side band is left.
                    double wBmpObj = 1.0 * mWidthBmp * heightObj / mHeightBmp;
                    if (wBmpObj < mWidthCanvas)
                    {
                        wBmpObj = mWidthCanvas;
                        heightObj = wBmpObj * mHeightBmp / mWidthBmp;
                        topObj = -(heightObj - mHeightCanvas) / 2;
                        bottomObj = topObj + heightObj;
                    }

                    // Centres the bitmap horizontally on the midpoint of green and ball. It is
                    // then shifted so the left edge is not inside the canvas, or so the right edge
                    // reaches the canvas's right edge, without changing the width.
                    double xMid = (m_Green_C.xb + m_Ball.xb) / 2;
                    leftObj = mWidthCanvas / 2 - xMid * wBmpObj / mWidthBmp;
                    rightObj = leftObj + wBmpObj;
                    if (leftObj > 0)
                    {
                        rightObj -= leftObj;
                        leftObj = 0;
                    }
                    else if (rightObj < mWidthCanvas)
                    {
                        leftObj += mWidthCanvas - rightObj;
                        rightObj = mWidthCanvas;
                    }
                }
                else
                {
                    // Mirrors the height-based branch on the x axis: xDn maps to 0.9 and xTop to
                    // 0.1 of the canvas width, and rightObj is the bitmap's right edge at that
                    // scale.
                    leftObj = 0.9 * mWidthCanvas - xDn * (0.8 * mWidthCanvas) / (xDn - xTop);
                    rightObj = leftObj + (0.9 * mWidthCanvas - leftObj) * mWidthBmp / xDn;

                    if (leftObj > 0)
                        leftObj = 0;
                    if (rightObj < mWidthCanvas)
                        rightObj = mWidthCanvas;

                    widthObj = (rightObj - leftObj);
                    double hBmpObj = 1.0 * mHeightBmp * widthObj / mWidthBmp;
                    // If the scaled height would leave bands at the top or bottom, the image is
                    // heightened to the canvas height and centred horizontally instead, keeping
                    // the bitmap aspect ratio.
                    if (hBmpObj < mHeightCanvas)
                    {
                        hBmpObj = mHeightCanvas;
                        widthObj = hBmpObj * mWidthBmp / mHeightBmp;
                        leftObj = -(widthObj - mWidthCanvas) / 2;
                        rightObj = leftObj + widthObj;
                    }

                    // Centres vertically on the midpoint of green and ball, then slides the
                    // rectangle so it meets the top or bottom edge when it would otherwise leave a
                    // gap.
                    double yMid = (m_Green_C.yb + m_Ball.yb) / 2;
                    topObj = mHeightCanvas / 2 - yMid * hBmpObj / mHeightBmp;
                    bottomObj = topObj + hBmpObj;
                    if (topObj > 0)
                    {
                        bottomObj -= topObj;
                        topObj = 0;
                    }
                    else if (bottomObj < mHeightCanvas)
                    {
                        topObj += mHeightCanvas - bottomObj;
                        bottomObj = mHeightCanvas;
                    }
                }
            }

            // SKRect takes left, top, right, bottom here. Any view coordinate computed before this
            // line is out of date until FromBmpToViewCord_All runs.
            mRectBmp = new SKRect((float)leftObj, (float)topObj, (float)rightObj, (float)bottomObj);
            FromBmpToViewCord_All();
        }

        /// <summary>
        /// Places the ball for the green view and refreshes the three ball distances. On par 3 the
        /// ball goes to the start point. Otherwise it searches mvMark for the mark lowest in the
        /// bitmap (largest yb) inside a narrow box below the green centre, and falls back to a
        /// fixed spot on the green centre's column.
        /// </summary>
        void SetBall_Green()
        {
            if (m_par == 3)
            {
                m_Ball.yb = m_Start.yb;
                m_Ball.xb = m_Start.xb;
                m_Ball.ya = m_Start.ya;
                m_Ball.xa = m_Start.xa;
                m_Ball.elevationI = m_Start.elevationI;
            }
            else
            {
                int i;
                int iPtNearGreen = 0;
                double yPt = 0;
                // The window is built from the green centre, with offsets scaled by
                // mAtio_bmp_distance. yTop is the minimum depth a chosen mark must exceed, yDn is
                // an exclusive lower bound, and xLeft and xRight are exclusive side bounds.
                // Example: ratio 2 and green at (300,100) give yTop 500, yDn 540 and x strictly
                // between 250 and 350.
                double yTop = m_Green_C.yb + 200 * mAtio_bmp_distance;
                double yDn = m_Green_C.yb + 220 * mAtio_bmp_distance;
                double xLeft = m_Green_C.xb - 25 * mAtio_bmp_distance;
                double xRight = m_Green_C.xb + 25 * mAtio_bmp_distance;
                for (i = 0; i < mvMark.Count; i++)
                {
                    Cord p = mvMark[i];
                    if (p.yb >= yDn)
                        continue;
                    // yPt keeps the best yb found so far, so each accepted mark lies lower than
                    // the last. Because yPt starts at 0, marks with yb <= 0 are never picked.
                    if (p.yb <= yPt)
                        continue;
                    if (p.xb <= xLeft || p.xb >= xRight)
                        continue;
                    // Marks 250 or more from the green centre by GetDistanceFromBmp are skipped
                    // even if inside the box.
                    double d = GetDistanceFromBmp(p, m_Green_C);
                    if (d >= 250)
                        continue;
                    yPt = p.yb;
                    iPtNearGreen = i;
                }
                // The best mark is used only if it lies below yTop. In the example, a best mark at
                // yb 520 becomes the ball, while 480, or no match at all (yPt 0), puts the ball at
                // (300,500).
                if (yPt > yTop)
                {
                    Cord p = mvMark[iPtNearGreen];
                    m_Ball.yb = p.yb;
                    m_Ball.xb = p.xb;
                    m_Ball.ya = p.ya;
                    m_Ball.xa = p.xa;
                    m_Ball.elevationI = p.elevationI;
                }
                else
                {
                    m_Ball.yb = yTop;
                    m_Ball.xb = m_Green_C.xb;
                    m_Ball.elevationI = 0;
                    // In this branch only xb, yb and elevation are set, whereas the mark branch
                    // copies xa and ya as well. The ball's remaining coordinates are therefore
                    // derived from its bitmap position.
                    FromBmpCordToXYdistance(ref m_Ball);
                }
            }
            // Refreshed after every placement. Show3DisAtTopRight and the labels in the Show
            // methods display these values.
            mDistanceBall2Hole = GetDistanceHoleFromBmp(m_Ball, m_Hole);
            mDistanceBall2GreenBack = GetDistanceFromBmp(m_Ball, m_Green_B);
            mDistanceBall2GreenFront = GetDistanceFromBmp(m_Ball, m_Green_T);
        }

        /// <summary>
        /// Puts m_Mid one third of the way from hole to ball in y, at (2*hole + ball)/3, and 30
        /// bitmap pixels right of the ball. Example: hole yb 100 and ball yb 400 give yb 200. xv =
        /// -1 marks MidSideB and MidSide as not placed; ShowStep1 and ShowBranch_2 draw MidSideB
        /// only when its xv is positive.
        /// </summary>
        void SetMid_Green()
        {
            m_MidSideB.xv = -1;
            m_MidSide.xv = -1;
            m_Mid.yb = (m_Hole.yb * 2 + m_Ball.yb) / 3;
            m_Mid.xb = m_Ball.xb + 30;
            FromBmpToViewCord(ref m_Mid);
        }

        /// <summary>
        /// Only for steps 1 and 2. It finds the edge columns on m_Mid's row and lays m_MidSide on
        /// the left edge and m_Mid on the right edge of that row. Clearing mbShowMidSide2Ball makes
        /// ShowStep1 and ShowBranch_2 label the Mid-to-MidSide distance centred between them,
        /// instead of the ball-to-MidSide distance.
        /// </summary>
        void ToHorLine()
        {
            if (mStepAtFairway < 1 || mStepAtFairway > 2)
                return;
            mbShowMidSide2Ball = false;

            int leftObj, rightObj;
            SeekLeftRightAtGreen(out leftObj, out rightObj);
            m_MidSide.xb = leftObj;
            m_Mid.xb = rightObj;
            m_MidSide.yb = m_Mid.yb;
            FromBmpToViewCord(ref m_MidSide);
            FromBmpToViewCord(ref m_Mid);
            // InvalidateSurface is posted to the main thread because this method may run off it,
            // for example after a GPS update.
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        //在球区内的平滑线中点找
        void SeekLeftRightAtGreen(out int left, out int right)
        {
            int y = (int)m_Mid.yb;
            int mid = (int)m_Mid.xb;
            left = mid;
            right = mid;
            int x, iBuf;

            //Subside left
            iBuf = y * mWidthBmp + mid;
            // Example: start at 120 with 200 at 110 and 150 at 95 and 140 gives mid 110, left 95,
            // right 140.
            for (x = mid; x > 0; x--)
            {
                if (mBuf[iBuf] == 200)
                {
                    mid = x;
                    break;
                }
                iBuf--;
            }

            //seek left
            iBuf = y * mWidthBmp + mid;
            for (x = mid; x > 0; x--)
            {
                if (mBuf[iBuf] == 150)
                {
                    left = x;
                    break;
                }
                iBuf--;
            }

            //seek right
            iBuf = y * mWidthBmp + mid;
            for (x = mid; x < mWidthBmp; x++)
            {
                if (mBuf[iBuf] == 150)
                {
                    right = x;
                    break;
                }
                iBuf++;
            }
        }

        ///----------------------------------
        /// 球发生瞬间移动
        void MovingBall()
        {
            m_Ball.xv = m_DotBeginMove.xv + mPoint0.X - mPoint0Begin.X;
            m_Ball.yv = m_DotBeginMove.yv + mPoint0.Y - mPoint0Begin.Y;
            FromViewToBmpCord(ref m_Ball);

            FromBmpCordToXYdistance(ref m_Ball);
            mDistanceBall2Hole = GetDistanceHoleFromBmp(m_Ball, m_Hole);
            mDistanceBall2GreenBack = GetDistanceFromBmp(m_Ball, m_Green_B);
            mDistanceBall2GreenFront = GetDistanceFromBmp(m_Ball, m_Green_T);
            MovingBallSub();
        }

        /// <summary>
        /// Step handling after a drag. Step 0 only records the first bitmap position, using -1 as
        /// the not-set sentinel. Step 1 switches to the green view once the ball is within 160
        /// bitmap units below m_Drop, and otherwise re-zooms the start view. Step 2 re-zooms on the
        /// green while the ball is above the bottom eighth of the canvas. Unlike the GPS variant, a
        /// drag never advances the step.
        /// </summary>
        void MovingBallSub()
        {
            GetMarkNearBall();

            if (mStepAtFairway == 0)
            {
                if (mxbPrev == -1)
                {
                    mxbPrev = m_Ball.xb;
                    mybPrev = m_Ball.yb;
                }
            }
            else if (mStepAtFairway == 1)
            {
                if (m_Drop == null)
                    return;
                double yPoint = m_Drop.yb;
                // The difference is negative when the ball is above the drop point, so that case
                // also switches. Example: drop yb 400 with ball yb 550 switches, ball yb 560 does
                // not.
                if (m_Ball.yb - yPoint < 160)
                {
                    //转到绿区
                    double xPtGPS, yPtGPS;
                    // The ball's bitmap position is converted to GPS in the start coordinates and
                    // handed to the green-view zoom. mbFromStart2GreenCord records that this
                    // switch happened.
                    FromXYdistanceToGps_StartCord(out xPtGPS, out yPtGPS, m_Ball.xb, m_Ball.yb);
                    ZoomFromStartToGreenCordMain(xPtGPS, yPtGPS);
                    mbFromStart2GreenCord = true;
                }
                else
                    ZoomToStartCordN();
            }
            else if (mStepAtFairway == 2)
            {
                // Example: a canvas height of 800 gives a threshold of 700, so a ball dragged into
                // the lowest 100 view units leaves the zoom unchanged.
                if (m_Ball.yv < mHeightCanvas * 7 / 8)
                    ZoomToGreenA();
            }

            PushBallMid();

        }

        /// <summary>
        /// Same steps as MovingBallSub, driven by GPS changes. The difference is step 0: once the
        /// ball has moved more than 5 bitmap units in x or y from the first recorded position, it
        /// advances to step 1, clears the sentinel and zooms to the start view.
        /// </summary>
        void MovingBallSub_GpsChange()
        {
            GetMarkNearBall();

            if (mStepAtFairway == 0)
            {
                if (mxbPrev == -1)
                {
                    mxbPrev = m_Ball.xb;
                    mybPrev = m_Ball.yb;
                }
                else
                {
                    double dx = Math.Abs(mxbPrev - m_Ball.xb);
                    double dy = Math.Abs(mybPrev - m_Ball.yb);
                    // Example: first position (100,200) and current (103,206) give dy 6, which
                    // advances the step; (104,204) does not.
                    if (dx > 5 || dy > 5)
                    {
                        mStepAtFairway = 1;
                        mxbPrev = -1;
                        mybPrev = -1;
                        ZoomToStartCordMain();
                    }
                }
            }
            else if (mStepAtFairway == 1)
            {
                if (m_Drop == null)
                    return;
                double yPoint = m_Drop.yb;
                if (m_Ball.yb - yPoint < 160)
                {
                    //转到绿区
                    double xPtGPS, yPtGPS;
                    FromXYdistanceToGps_StartCord(out xPtGPS, out yPtGPS, m_Ball.xb, m_Ball.yb);
                    ZoomFromStartToGreenCordMain(xPtGPS, yPtGPS);
                    mbFromStart2GreenCord = true;
                }
                else
                    ZoomToStartCordN();
            }
            else if (mStepAtFairway == 2)
            {
                if (m_Ball.yv < mHeightCanvas * 7 / 8)
                    ZoomToGreenA();
            }

            PushBallMid();
        }

        /// <summary>
        /// Keeps the mid points ahead of the ball and requests a redraw in every branch. When the
        /// ball is above m_Mid.yb + 60*ratio, at steps 0–2 m_Mid is rebuilt from scratch. At later
        /// steps only the red-line side is refreshed. Below that line m_Mid stays where it is and
        /// only the side points are recomputed. Example: ratio 1 and m_Mid.yb 300 rebuild for ball
        /// yb 350 but not 360.
        /// </summary>
        void PushBallMid()
        {
            if (m_Ball.yb < m_Mid.yb + mAtio_bmp_distance * 60)
            {
                if (mStepAtFairway <= 2)
                {
                    SetMid_Green();

                    // The side points are computed and shrunk twice, around SeekSandAtFront, so
                    // the values kept are those computed after that call.
                    SetMidSide();
                    ShrinkMidSideToFairway();

                    //测试隔墙
                    SeekSandAtFront();

                    SetMidSide();
                    ShrinkMidSideToFairway();

                    SeekMidSideB();

                    // mbRedLineAtLeft decides which side the Show methods put the red and white
                    // labels on, so it is refreshed before each redraw.
                    mbRedLineAtLeft = CheckRedLineAtLeft();
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        mCanvasView.InvalidateSurface();
                    });
                }
                else
                {
                    mbRedLineAtLeft = CheckRedLineAtLeft();
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        mCanvasView.InvalidateSurface();
                    });
                }
            }
            else
            {

                SetMidSide();
                ShrinkMidSideToFairway();

                SeekMidSideB();
                mbRedLineAtLeft = CheckRedLineAtLeft();
                Device.BeginInvokeOnMainThread(() =>
                {
                    mCanvasView.InvalidateSurface();
                });
            }


        }

        /// 在果岭区的画面
        void ShowStep0()
        {
            //有三杆洞返回时，会出现足够远的时下墙的情况。
            bool bFrontWall = false;
            if (m_par >= 5 && m_Drop_2.yb > 10)
                bFrontWall = true;

            //画中线
            SKPoint p0 = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
            SKPoint p1 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
            mCanvas.DrawLine(p0, p1, paintWhiteDot);

            if (bFrontWall)
            {
                // m_MidSide's view position is refreshed only in this branch because its bitmap
                // position may have changed since the last conversion.
                FromBmpToViewCord(ref m_MidSide);
                //画平滑线
                SKPoint p1_1 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
                SKPoint p2_1 = new SKPoint((float)m_MidSide.xv, (float)m_MidSide.yv);
                mCanvas.DrawLine(p1_1, p2_1, paintWhiteDot);
                SKPoint p2_2 = new SKPoint((float)m_MidSide.xv, (float)m_MidSide.yv);
                SKPoint p1_2 = new SKPoint((float)m_Hole.xv, (float)m_Hole.yv);
                mCanvas.DrawLine(p2_2, p1_2, paintWhiteDot);
            }
            else
            {
                SKPoint p1_1 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
                SKPoint p1_2 = new SKPoint((float)m_Hole.xv, (float)m_Hole.yv);
                mCanvas.DrawLine(p1_1, p1_2, paintWhiteDot);
            }

            //画球与洞之间的红线
            SKPoint p3 = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
            SKPoint p4 = new SKPoint((float)m_Hole.xv, (float)m_Hole.yv);
            mCanvas.DrawLine(p4, p3, paintRed);


            //画中线点与左平滑点
            mCanvas.DrawCircle((float)m_Mid.xv, (float)m_Mid.yv, m_a * 8, paintWhite);
            mCanvas.DrawCircle((float)m_Mid.xv, (float)m_Mid.yv, m_a * 3, paintWhiteFill);
            //画球和洞
            mCanvas.DrawCircle((float)m_Ball.xv, (float)m_Ball.yv, m_a * 8, paintRed);
            mCanvas.DrawCircle((float)m_Ball.xv, (float)m_Ball.yv, m_a * 3, paintRedFill);
            mCanvas.DrawBitmap(mBmpToFlagCordD, mRectBmpToFlagCordV);

            //显示距离
            string strMid = GetDistanceFromBmp(m_Ball, m_Mid).ToString();
            double xMid = (m_Ball.xv + m_Hole.xv) / 2;
            double yMid = (m_Ball.yv + m_Hole.yv) / 2;
            if (mbHaveHeight)
            {
                double angle = m_Ball.elevationI - m_Mid.elevationI;
                if (angle > 0)
                    strMid += "+" + angle.ToString();
                else if (angle < 0)
                    strMid += angle.ToString();
            }

            //计算中点
            double xMidSideAtMid, yMidSideAtMid;
            // Each label's anchor comes from GetMidPoint for its segment, using the same length of
            // 60*m_a.
            double fLenth = 60 * m_a;//指定线长;
            GetMidPoint(out xMidSideAtMid, out yMidSideAtMid, m_Ball.xv, m_Ball.yv, m_Mid.xv, m_Mid.yv, fLenth);

            //显示字符
            String strMidHole = mDistanceBall2Hole.ToString();
            if (!bFrontWall)
            {
                String strMidSide2Hole = GetDistanceHoleFromBmp(m_Mid, m_Hole).ToString();
                if (mbHaveHeight)
                {
                    // The hole label's suffix is m_Mid's own elevation, not a difference between
                    // two points.
                    double angle = m_Mid.elevationI;
                    if (angle > 0)
                        strMidSide2Hole += "+" + angle.ToString();
                    else if (angle < 0)
                        strMidSide2Hole += angle.ToString();
                }

                double xMidSide, yMidSide;
                GetMidPoint(out xMidSide, out yMidSide, m_Hole.xv, m_Hole.yv, m_Mid.xv, m_Mid.yv, fLenth);

                // The red label goes on one side and the white labels on the other; the choice
                // follows mbRedLineAtLeft so the labels keep clear of the red line.
                if (mbRedLineAtLeft)
                {
                    ShowTextAtLeft_30(strMidHole, xMid, yMid, paintRedTextAtLeft_30);
                    ShowTextAtRight_42(strMid, xMidSideAtMid, yMidSideAtMid, paintWhiteText_L);
                    ShowTextAtRight_30(strMidSide2Hole, xMidSide, yMidSide, paintWhiteText_30);
                }
                else
                {
                    ShowTextAtRight_30(strMidHole, xMid, yMid, paintRedText_30);
                    ShowTextAtLeft_42(strMid, xMidSideAtMid, yMidSideAtMid, paintWhiteTextAtLeft_L);
                    ShowTextAtLeft_30(strMidSide2Hole, xMidSide, yMidSide, paintWhiteTextAtLeft_30);
                }
            }
            else
            {
                //後壁有墙时，两球，两洞
                mCanvas.DrawCircle((float)m_MidSide.xv, (float)m_MidSide.yv, m_a * 8, paintWhite);
                mCanvas.DrawCircle((float)m_MidSide.xv, (float)m_MidSide.yv, m_a * 3, paintWhiteFill);

                // With the bend point, the mid-to-MidSide and MidSide-to-hole legs get their own
                // labels, each with its elevation suffix and its own anchor.
                String strMidSide2Ball = GetDistanceFromBmp(m_Mid, m_MidSide).ToString();
                if (mbHaveHeight)
                {
                    double angle = m_Mid.elevationI - m_MidSide.elevationI;
                    if (angle > 0)
                        strMidSide2Ball += "+" + angle.ToString();
                    else if (angle < 0)
                        strMidSide2Ball += angle.ToString();
                }

                //计算中点
                double xMidSideB2Ball, yMidSideB2Ball;
                GetMidPoint(out xMidSideB2Ball, out yMidSideB2Ball, m_MidSide.xv, m_MidSide.yv, m_Mid.xv, m_Mid.yv, fLenth);

                String strSMidSide2Hole = GetDistanceHoleFromBmp(m_MidSide, m_Hole).ToString();
                if (mbHaveHeight)
                {
                    double angle = m_MidSide.elevationI;
                    if (angle > 0)
                        strSMidSide2Hole += "+" + angle.ToString();
                    else if (angle < 0)
                        strSMidSide2Hole += angle.ToString();
                }

                //计算中点
                double xMidSide, yMidSide;
                GetMidPoint(out xMidSide, out yMidSide, m_Hole.xv, m_Hole.yv, m_MidSide.xv, m_MidSide.yv, fLenth);

                if (mbRedLineAtLeft)
                {
                    ShowTextAtLeft_30(strMidHole, xMid, yMid, paintRedTextAtLeft_30);
                    ShowTextAtRight_42(strMid, xMidSideAtMid, yMidSideAtMid, paintWhiteText_L);
                    ShowTextAtRight_30(strMidSide2Ball, xMidSideB2Ball, yMidSideB2Ball, paintWhiteText_30);
                    ShowTextAtRight_30(strSMidSide2Hole, xMidSide, yMidSide, paintWhiteText_30);
                }
                else
                {
                    ShowTextAtRight_30(strMidHole, xMid, yMid, paintRedText_30);
                    ShowTextAtLeft_42(strMid, xMidSideAtMid, yMidSideAtMid, paintWhiteTextAtLeft_L);
                    ShowTextAtLeft_30(strMidSide2Ball, xMidSideB2Ball, yMidSideB2Ball, paintWhiteTextAtLeft_30);
                    ShowTextAtLeft_30(strSMidSide2Hole, xMidSide, yMidSide, paintWhiteTextAtLeft_30);
                }
            }
            //显示旗杆与障碍物
            int size = 80;
            // When ShowNearMarkCord returns false, the plain ball marker with its hole distance is
            // drawn instead.
            if (!ShowNearMarkCord(size))
                ShowBall_1();
        }

        /// 画洞的位置
        /// 显示工作状态
        void ShowStep1()
        {
            //前方有隔壁
            if (m_Drop.yb < m_Ball.yb)
            {
                SKPoint pLineFront0 = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
                SKPoint pLineFront1 = new SKPoint((float)m_Drop.xv, (float)m_Drop.yv);
                mCanvas.DrawLine(pLineFront0, pLineFront1, paintRedDot);

                double xLine = 0, yLine = 0;
                if (m_Drop_2.xb > 0)
                {
                    xLine = m_Drop_2.xb - m_Drop.xb;
                    yLine = m_Drop_2.yb - m_Drop.yb;
                }
                else
                {
                    xLine = m_Hole.xb - m_Drop.xb;
                    yLine = m_Hole.yb - m_Drop.yb;
                }
                if (Math.Sqrt(xLine * xLine + yLine * yLine) > 50)
                {
                    mCanvas.DrawCircle((float)m_Drop.xv, (float)m_Drop.yv, m_a * 8, paintRed);
                    mCanvas.DrawCircle((float)m_Drop.xv, (float)m_Drop.yv, m_a * 3, paintRedFill);

                    double fDrop = GetDistanceFromBmp(m_Ball, m_Drop);
                    string strFront = fDrop.ToString();
                    double xFront = (m_Ball.xv + m_Drop.xv) / 2;
                    double yFront = (m_Ball.yv + m_Drop.yv) / 2;
                    if (!mbRedLineAtLeft)
                        ShowTextAtRight_30(strFront, xFront, yFront, paintRedText_30);
                    else
                        ShowTextAtLeft_30(strFront, xFront, yFront, paintRedTextAtLeft_30);
                }
            }

            //画球和洞
            SKPoint p2 = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
            SKPoint p1 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
            mCanvas.DrawLine(p2, p1, paintWhiteDot);

            SKPoint p3_1 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
            SKPoint p3_2 = new SKPoint((float)m_MidSide.xv, (float)m_MidSide.yv);
            mCanvas.DrawLine(p3_1, p3_2, paintWhiteDot);

            //画中平点和平滑点
            mCanvas.DrawCircle((float)m_Mid.xv, (float)m_Mid.yv, m_a * 3, paintOrchidFill);
            mCanvas.DrawCircle((float)m_MidSide.xv, (float)m_MidSide.yv, m_a * 3, paintOrchidFill);

            //显示球中距离
            double fMidBall = GetDistanceFromBmp(m_Ball, m_Mid);
            // MidSideB is shown only when placed (xv positive) and more than 12 distance units
            // closer to the ball than m_Mid.
            if (m_MidSideB.xv > 0)
            {
                double fMidBall2 = GetDistanceFromBmp(m_Ball, m_MidSideB);
                if (fMidBall - fMidBall2 > 12)
                {
                    mCanvas.DrawCircle((float)m_MidSideB.xv, (float)m_MidSideB.yv, m_a * 3, paintOrchidFill);
                    if (mbRedLineAtLeft)
                        ShowTextAtRight_42(fMidBall2.ToString(), m_MidSideB.xv, m_MidSideB.yv + m_a * 15, paintWhiteText_L);
                    else
                        ShowTextAtLeft_42(fMidBall2.ToString(), m_MidSideB.xv, m_MidSideB.yv + m_a * 15, paintWhiteTextAtLeft_L);
                }
            }

            // The label depends on mbShowMidSide2Ball: either the ball-to-MidSide distance beside
            // MidSide, or the Mid-to-MidSide distance centred 15*m_a above the segment.
            if (mbShowMidSide2Ball)
            {
                double fMidBall2 = GetDistanceFromBmp(m_Ball, m_MidSide);
                string strMidSide2Ball = fMidBall2.ToString();
                if (mbRedLineAtLeft)
                    ShowTextAtRight_42(strMidSide2Ball, m_MidSide.xv, m_MidSide.yv - m_a * 15, paintWhiteText_L);
                else
                    ShowTextAtLeft_42(strMidSide2Ball, m_MidSide.xv, m_MidSide.yv - m_a * 15, paintWhiteTextAtLeft_L);
            }
            else
            {
                double fMidBall2 = GetDistanceFromBmp(m_Mid, m_MidSide);
                string strMidSide2Mid = fMidBall2.ToString();
                float xMid = (float)((m_Mid.xv + m_MidSide.xv) / 2);
                float yMid = (float)((m_Mid.yv + m_MidSide.yv) / 2 - 15 * m_a);

                ShowTextAtCenter_L(strMidSide2Mid, xMid, yMid, paintWhiteTextAtCenter_L);
            }

            string strMidBall = fMidBall.ToString();
            string strAngleMidBall = "";
            if (mbHaveHeight)
            {
                //计算两球高差
                double angle = m_Ball.elevationI - m_Mid.elevationI;
                if (angle > 0)
                    strAngleMidBall = "+" + angle.ToString();
                else if (angle < 0)
                    strAngleMidBall = angle.ToString();
            }

            // The ball-to-mid distance and its elevation suffix go opposite the red line's side,
            // 15*m_a below m_Mid.
            if (mbRedLineAtLeft)
                ShowTextAtRight_42(strMidBall + strAngleMidBall, m_Mid.xv, m_Mid.yv + m_a * 15, paintWhiteText_L);
            else
                ShowTextAtLeft_42(strMidBall + strAngleMidBall, m_Mid.xv, m_Mid.yv + m_a * 15, paintWhiteTextAtLeft_L);

            //显示球与洞
            int size = 80;
            if (!ShowNearMarkCord(size))
                ShowBall_1();
        }


        // 在绿区以外的图
        void ShowBall_1()
        {
            mCanvas.DrawCircle((float)m_Ball.xv, (float)m_Ball.yv, m_a * 8, paintRed);
            mCanvas.DrawCircle((float)m_Ball.xv, (float)m_Ball.yv, m_a * 3, paintRedFill);

            //显示球与洞
            int size = (int)(m_a * 3 * 10);
            paintYellowTextCenter.TextSize = size;

            string strDis = mDistanceBall2Hole.ToString();
            string strAngleHole = "";
            if (mbHaveHeight)
            {
                if (m_Ball.elevationI > 0)
                    strAngleHole = "+" + m_Ball.elevationI.ToString();
                else if (m_Ball.elevationI < 0)
                    strAngleHole = m_Ball.elevationI.ToString();
            }
            ShowTextAtRight_42(strDis + strAngleHole, (float)m_Ball.xv, (float)m_Ball.yv, paintYellowText_L);
        }


        /// 画分岔
        void ShowStep2()
        {
            double angle = m_angleToNext * Math.PI / 180;
            double cosA = Math.Cos(angle);
            double sinA = Math.Sin(angle);

            int len = 100;
            // y is subtracted because canvas y grows downward, so a positive angle points up.
            // Example: 90 degrees gives cos 0 and sin 1, so the arrow runs straight up from (xv,
            // yv-100*m_a) to (xv, yv-150*m_a).
            double ptX0 = m_C.xv + len * m_a * cosA;
            double ptY0 = m_C.yv - len * m_a * sinA;

            len = 150;
            double ptX1 = m_C.xv + len * m_a * cosA;
            double ptY1 = m_C.yv - len * m_a * sinA;

            DrawArrow(ptX0, ptY0, ptX1, ptY1, mCanvas);

            //画旗子
            mCanvas.DrawBitmap(mBmpToFlagCordD, mRectBmpToFlagCordV);

            //且当距离足够远时才显示这两个点
            if (mDistanceBall2Hole >= 40)
                ShowBranch_2();

            //C点  球  与 洞
            SKPoint ptc = new SKPoint((float)m_C.xv, (float)m_C.yv);
            mCanvas.DrawCircle(ptc, m_a * 3, paintRed);

            SKPoint pHole = new SKPoint((float)m_Hole.xv, (float)m_Hole.yv);
            SKPoint pBall = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
            mCanvas.DrawLine(pHole, pBall, paintRed);
            mCanvas.DrawCircle(pBall, m_a * 8, paintRed);
            mCanvas.DrawCircle(pBall, m_a * 3, paintRedFill);

            //障碍物
            int size = 80;
            paintBlackTextCenter.TextSize = size;
            paintYellowTextCenter.TextSize = size;
            if (!ShowNearMarkCord(size))
                ShowBall_1();
            else
            {
                // The hole-distance label is added only when near marks were drawn and the hole is
                // more than 150 away. At those distances the side follows mbRedLineAtLeft, and the
                // text is offset 5*m_a from the hole.
                if (mDistanceBall2Hole > 150)
                {
                    bool bTextAtLeft = true;
                    if (mDistanceBall2Hole > 40)
                        bTextAtLeft = mbRedLineAtLeft;
                    else if (m_MarkNearBall.xv < m_Ball.xv)
                        bTextAtLeft = false;

                    string strDis = mDistanceBall2Hole.ToString();
                    string strAngleHole = "";
                    if (mbHaveHeight)
                    {
                        if (m_Ball.elevationI > 0)
                            strAngleHole = "+" + m_Ball.elevationI.ToString();
                        else if (m_Ball.elevationI < 0)
                            strAngleHole = m_Ball.elevationI.ToString();
                    }
                    if (!bTextAtLeft)
                        ShowTextAtRight_30(strDis + strAngleHole, m_Hole.xv + 5 * m_a, m_Hole.yv, paintYellowText);
                    else
                        ShowTextAtLeft_30(strDis + strAngleHole, m_Hole.xv - 5 * m_a, m_Hole.yv, paintYellowTextAtLeft);
                }
            }
        }

        /// <summary>
        /// 画分岔时，其它点
        /// 显示中线及平滑线与球的距离
        /// 显示前方距离较远的隔壁
        /// </summary>
        void ShowBranch_2()
        {
            //球到中线
            SKPoint pMid = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
            SKPoint pBall = new SKPoint((float)m_Ball.xv, (float)m_Ball.yv);
            mCanvas.DrawLine(pBall, pMid, paintWhiteDot);

            //画平滑线
            SKPoint pMidSide = new SKPoint((float)m_MidSide.xv, (float)m_MidSide.yv);
            SKPoint pMid0 = new SKPoint((float)m_Mid.xv, (float)m_Mid.yv);
            mCanvas.DrawLine(pMid0, pMidSide, paintWhiteDot);

            //画中平点和平滑点
            mCanvas.DrawCircle((float)m_Mid.xv, (float)m_Mid.yv, m_a * 3, paintOrchidFill);
            mCanvas.DrawCircle((float)m_MidSide.xv, (float)m_MidSide.yv, m_a * 3, paintOrchidFill);

            //显示球中距离
            double fMidBall = GetDistanceFromBmp(m_Ball, m_Mid);
            if (m_MidSideB.xv > 0)
            {
                double fMidBall2 = GetDistanceFromBmp(m_Ball, m_MidSideB);
                if (fMidBall2 > 60 && fMidBall - fMidBall2 > 12)
                {
                    mCanvas.DrawCircle((float)m_MidSideB.xv, (float)m_MidSideB.yv, m_a * 3, paintOrchidFill);
                    if (mbRedLineAtLeft)
                        ShowTextAtRight_42(fMidBall2.ToString(), m_MidSideB.xv, m_MidSideB.yv + m_a * 15, paintWhiteText_L);
                    else
                        ShowTextAtLeft_42(fMidBall2.ToString(), m_MidSideB.xv, m_MidSideB.yv + m_a * 15, paintWhiteTextAtLeft_L);
                }
            }
            if (mbShowMidSide2Ball)
            {
                double fMidBall2 = GetDistanceFromBmp(m_Ball, m_MidSide);
                string strMidSide2Ball = fMidBall2.ToString();
                if (mbRedLineAtLeft)
                    ShowTextAtRight_42(strMidSide2Ball, m_MidSide.xv, m_MidSide.yv - m_a * 15, paintWhiteText_L);
                else
                    ShowTextAtLeft_42(strMidSide2Ball, m_MidSide.xv, m_MidSide.yv - m_a * 15, paintWhiteTextAtLeft_L);
            }
            else
            {
                double fMidBall2 = GetDistanceFromBmp(m_Mid, m_MidSide);
                string strMidSide2Mid = fMidBall2.ToString();
                float xMid = (float)((m_Mid.xv + m_MidSide.xv) / 2);
                float yMid = (float)((m_Mid.yv + m_MidSide.yv) / 2 - 15 * m_a);

                ShowTextAtCenter_L(strMidSide2Mid, xMid, yMid, paintWhiteTextAtCenter_L);
            }

            string strMidBall = fMidBall.ToString();
            if (mbHaveHeight)
            {
                //计算两球高差
                double angle = m_Ball.elevationI - m_Mid.elevationI;
                if (angle > 0)
                    strMidBall += "+" + angle.ToString();
                else if (angle < 0)
                    strMidBall += angle.ToString();
            }

            if (mbRedLineAtLeft)
                ShowTextAtRight_42(strMidBall, m_Mid.xv, m_Mid.yv + m_a * 15, paintWhiteText_L);
            else
                ShowTextAtLeft_42(strMidBall, m_Mid.xv, m_Mid.yv + m_a * 15, paintWhiteTextAtLeft_L);
        }
        /// <summary>
        /// Draws a grey rounded box 80*m_a wide and 90*m_a tall, 5*m_a in from the canvas's right
        /// edge. It holds three rows: green back distance, hole distance with the ball's elevation,
        /// and green front distance. The same three values, truncated to int, are also passed to
        /// mDlgSelectHole.SetDis3.
        /// </summary>
        void Show3DisAtTopRight()
        {
            //显示距离
            //背景框的Y坐标===40
            //这行的Y坐标===60
            //最后距离的Y坐标===90
            //静距离===120


            double yStart = 40 * m_a;
            double y0 = 60 * m_a;
            double y1 = 90 * m_a;
            double y2 = 120 * m_a;

            //右边为红区
            float right = mWidthCanvas - 5 * m_a;
            float left = right - 80 * m_a;
            SKRect rect = new SKRect(left, (float)yStart, right, (float)(yStart + m_a * 90));
            mCanvas.DrawRoundRect(rect, m_a * 5, m_a * 5, paintGrayFill);

            //后壁
            ShowTextAtRight_M(mDistanceBall2GreenBack.ToString(), left + 5 * m_a, y0, paintWhiteText);
            //旗洞
            string strFlagHole = mDistanceBall2Hole.ToString();
            string strAngle = "";
            if (mbHaveHeight)
            {
                if (m_Ball.elevationI > 0)
                    strAngle = "+" + m_Ball.elevationI.ToString();
                else if (m_Ball.elevationI < 0)
                    strAngle = m_Ball.elevationI.ToString();
            }
            // The hole row shifts further left as the elevation suffix gets longer: 5, 10 or 18
            // times m_a for 1, 2 or 3 characters. An empty suffix adds no extra shift. Example:
            // "+12" puts the text at left - 23*m_a.
            float xAngle = left - 5 * m_a;
            if (strAngle.Length == 1)
                xAngle -= 5 * m_a;
            else if (strAngle.Length == 2)
                xAngle -= 10 * m_a;
            else if (strAngle.Length == 3)
                xAngle -= 18 * m_a;
            ShowTextAtRight_30(strFlagHole + strAngle, xAngle, (float)y1, paintYellowText);

            //前壁
            ShowTextAtRight_M(mDistanceBall2GreenFront.ToString(), left + 5 * m_a, y2, paintWhiteText);
            mDlgSelectHole.SetDis3((int)mDistanceBall2GreenBack, (int)mDistanceBall2Hole, (int)mDistanceBall2GreenFront);
        }


    }
}
