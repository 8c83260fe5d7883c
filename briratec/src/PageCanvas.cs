/*
 * Part of the page class that loads per-hole course data and places the course bitmap on the
 * canvas. Two readers parse a binary per-hole file into a Fairway, together with a colour image
 * buffer and a second image buffer. That file holds a 112-byte header with the angle, par and two
 * reference points, followed by 32-byte mark records. The green reader also works out the
 * bitmap-pixels-per-distance ratio, which the start reader is then given, and the angle toward the
 * next hole. The zoom entry points pick the Fairway for mIndexHole and copy its state into page
 * fields. They then place the ball, compute mRectBmp (where the bitmap sits on the canvas), place
 * the mid markers and ask the main thread to redraw. mStepShowMain and each Fairway's stepShow act
 * as loading flags that are polled with Thread.Sleep, so callers block while another thread is
 * loading.
 */
using System;
using System.IO;
using System.Threading;
using static WelreTix.DlgShowInfo;
using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;


namespace WelreTix
{
    public partial class PageCanvas : ContentPage, IDlgCallback
    {
        /// <summary>
        /// Reads the whole file into memory and returns an ImageSource whose stream factory reads
        /// from that in-memory copy, so the file is closed before the image is ever read.
        /// </summary>
        public Xamarin.Forms.ImageSource GetImageSource_j(String fn)
        {
            // The whole file is read into memory; each request for the stream gets a new one over it.
            using (FileStream fileStream = new FileStream(fn, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, bytes.Length);
                // bytes is passed by reference and captured by the lambda below, so the stream
                // serves whatever array Jpg999_j leaves in the variable, not necessarily the one
                // just read.
                Jpg999_j(ref bytes);
                fileStream.Dispose();
                fileStream.Close();
                return Xamarin.Forms.ImageSource.FromStream(() => new MemoryStream(bytes));
            }
        }

        /// <summary>
        /// Fills a Fairway from the hole's "_3.j" colour image, "_4.p" image and "_6.t" binary
        /// record. It returns false when the record file is missing or holds no mark records. The
        /// image buffers are replaced and mvMark is cleared before those checks, so a false return
        /// still leaves the Fairway partly changed. The ratio comes from the caller rather than
        /// from this file.
        /// </summary>
        private bool ReadTextStart_Img_N_j(double atio_bmp_distance, ref Fairway one, int iHole)
        {
            string s1 = Path.Combine(mPathCourt, iHole.ToString() + "_3.j");
            one.mBufColor = null;
            one.mBufColor = ReadJpgN_buf(s1);

            string s0 = Path.Combine(mPathCourt, iHole.ToString() + "_4.p");
            one.mBuf = null;
            one.mBuf = ReadPngN_j(s0);
            string file = iHole.ToString() + "_6.t";
            string ss = Path.Combine(mPathCourt, file);
            if (!File.Exists(ss))
            {
                return false;
            }
            one.mvMark.Clear();
            byte[] bt = File.ReadAllBytes(ss);
            // The header is 112 bytes: 4 unread, an 8-byte angle, 8 skipped, a 4-byte par, and two
            // 44-byte reference records. Each mark after it takes 32 bytes, and a trailing partial
            // record is dropped by the integer division. For example, a 272-byte file gives
            // (272-112)/32 = 5 marks.
            int num0 = (bt.Length - 112) / 32;
            if (num0 <= 0)
            {
                return false;
            }
            byte[] bt1 = new Byte[8];
            byte[] bt2 = new Byte[4];
            int ii = 4;

            Array.Copy(bt, ii, bt1, 0, 8);
            one.m_angle = BitConverter.ToDouble(bt1, 0);
            ii += 8;
            // The angle is stored in degrees and also kept in radians, for example 90 gives about
            // 1.5708.
            one.m_fRadian = one.m_angle * System.Math.PI / 180;

            // Bytes 12 to 19 are skipped and never read.
            ii += 4;
            ii += 4;
            Array.Copy(bt, ii, bt2, 0, 4);
            one.par = BitConverter.ToInt32(bt2, 0);
            ii += 4;

            // The first pass reads the 44-byte record into m_C and the second into m_Z. Each
            // record is an 8-byte mark, four ints in the order yb, xb, ya, xa, two doubles j and
            // w, then an int type.
            for (int i = 1; i <= 2; i++)
            {
                CordM c;
                if (i == 1)
                    c = one.m_C;
                else
                    c = one.m_Z;
                Array.Copy(bt, ii, bt1, 0, 8);
                // The mark is eight ASCII bytes, with NUL padding removed and spaces trimmed, so
                // "C" followed by seven zero bytes becomes "C".
                c.mark = System.Text.Encoding.ASCII.GetString(bt1).Replace("\0", string.Empty).Trim();
                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.yb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.ya = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xa = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt1, 0, 8);
                c.j = BitConverter.ToDouble(bt1, 0);
                ii += 8;

                Array.Copy(bt, ii, bt1, 0, 8);
                c.w = BitConverter.ToDouble(bt1, 0);
                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.type = BitConverter.ToInt32(bt2, 0);
                ii += 4;
            }
            // Values within 0.1 of 5 or 2 are snapped to exactly 5 or 2, for example 4.93 becomes
            // 5 and 2.08 becomes 2, while 3.0 is kept as it is.
            one.mAtio_bmp_distance = atio_bmp_distance;
            //for r48
            if (Math.Abs(one.mAtio_bmp_distance - 5) < 0.1)
            {
                one.mAtio_bmp_distance = 5;
            }
            else if (Math.Abs(one.mAtio_bmp_distance - 2) < 0.1)
            {
                one.mAtio_bmp_distance = 2;
            }
            // i only counts num0 passes. Each pass reads the same layout as the header records,
            // except that elevation and type replace the two doubles.
            for (int i = 3; i < 3 + num0; i++)
            {
                Cord c = new Cord();
                Array.Copy(bt, ii, bt1, 0, 8);
                c.mark = System.Text.Encoding.ASCII.GetString(bt1).Replace("\0", string.Empty).Trim();

                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.yb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.ya = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xa = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.elevationI = BitConverter.ToInt32(bt2, 0);
                //for feet, *0.3
                c.elevationI = (int)Math.Round(c.elevationI * 0.3);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.type = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                // Only the marks "B", "T" and "C" are also kept as green points. If a mark
                // repeats, the later record wins, and every record, matched or not, goes into
                // mvMark.
                if (c.mark == "B")
                    one.m_Green_B = c;
                else if (c.mark == "T")
                    one.m_Green_T = c;
                else if (c.mark == "C")
                    one.m_Green_C = c;

                one.mvMark.Add(c);
            }

            int num = one.mvMark.Count;
            // The last three records are taken as start, drop and drop_2, in that order from the
            // end. With fewer than three, those points keep whatever values they already had.
            if (num >= 3)
            {
                //mark8 start
                Cord one8 = one.mvMark[num - 1];
                one.m_Start.xb = one8.xb;
                one.m_Start.yb = one8.yb;
                one.m_Start.xa = one8.xa;
                one.m_Start.ya = one8.ya;

                //mark7 drop
                Cord one7 = one.mvMark[num - 2];
                one.m_Drop.xb = one7.xb;
                one.m_Drop.yb = one7.yb;
                one.m_Drop.xa = one7.xa;
                one.m_Drop.ya = one7.ya;

                //mark6 drop_2
                Cord one6 = one.mvMark[num - 3];
                one.m_Drop_2.xb = one6.xb;
                one.m_Drop_2.yb = one6.yb;
                one.m_Drop_2.xa = one6.xa;
                one.m_Drop_2.ya = one6.ya;
            }
            // The start, drop and green points are taken from the list first, so clearing it only
            // hides the marks and does not lose those points.
            if (!mbShowMark)
            {
                one.mvMark.Clear();
            }

            // In this reader the hole is placed at the green-centre mark, not at the header point
            // m_C.
            one.m_Hole.xb = one.m_Green_C.xb;
            one.m_Hole.yb = one.m_Green_C.yb;
            one.m_Hole.xa = one.m_Green_C.xa;
            one.m_Hole.ya = one.m_Green_C.ya;

            // The start's j and w are derived from its bitmap position, using m_C as the reference
            // and the fairway's rotation in radians.
            FromXYdistanceToGpsN(out one.m_Start.j, out one.m_Start.w, one.m_Start.xb, one.m_Start.yb, one.m_C, one.m_fRadian);
            one.angleToNext = 0;
            return true;
        }

        
        /// <summary>
        /// Same layout as ReadTextStart_Img_N_j, but it reads the "_1.j", "_2.p" and "_5.t" files.
        /// It computes the ratio itself and hands it back through atio_bmp_distance, places the
        /// hole at m_C, and computes angleToNext from mvXYAll.
        /// </summary>
        private bool ReadTextToGreen_Img_N_j(ref double atio_bmp_distance, ref Fairway one, int iHole)
        {
            string s1 = Path.Combine(mPathCourt, iHole.ToString() + "_1.j");
            one.mBufColor = null;
            one.mBufColor = ReadJpgN_buf(s1);

            string s0 = Path.Combine(mPathCourt, iHole.ToString() + "_2.p");
            one.mBuf = null;
            one.mBuf = ReadPngN_j(s0);
            string file = iHole.ToString() + "_5.t";
            string ss = Path.Combine(mPathCourt, file);
            if (!File.Exists(ss))
            {
                return false;
            }
            one.mvMark.Clear();
            byte[] bt = File.ReadAllBytes(ss);
            int num0 = (bt.Length - 112) / 32;
            if (num0 <= 0)
            {
                return false;
            }
            byte[] bt1 = new Byte[8];
            byte[] bt2 = new Byte[4];
            int ii = 4;

            Array.Copy(bt, ii, bt1, 0, 8);
            one.m_angle = BitConverter.ToDouble(bt1, 0);
            ii += 8;
            one.m_fRadian = one.m_angle * System.Math.PI / 180;

            ii += 4;
            ii += 4;
            Array.Copy(bt, ii, bt2, 0, 4);
            one.par = BitConverter.ToInt32(bt2, 0);
            ii += 4;


            for (int i = 1; i <= 2; i++)
            {
                CordM c;
                if (i == 1)
                    c = one.m_C;
                else
                    c = one.m_Z;
                Array.Copy(bt, ii, bt1, 0, 8);
                c.mark = System.Text.Encoding.ASCII.GetString(bt1).Replace("\0", string.Empty).Trim();

                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.yb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.ya = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xa = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt1, 0, 8);
                c.j = BitConverter.ToDouble(bt1, 0);
                ii += 8;

                Array.Copy(bt, ii, bt1, 0, 8);
                c.w = BitConverter.ToDouble(bt1, 0);
                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.type = BitConverter.ToInt32(bt2, 0);
                ii += 4;
            }
            // The ratio is the yb gap divided by the ya gap between m_Z and m_C, for example 500
            // pixels over 100 gives 5. The caller gets the unsnapped value, and only the Fairway's
            // copy is snapped below.
            atio_bmp_distance = one.mAtio_bmp_distance = (one.m_Z.yb - one.m_C.yb) / (one.m_C.ya - one.m_Z.ya);
            //for r48
            if (Math.Abs(one.mAtio_bmp_distance - 5) < 0.1)
            {
                one.mAtio_bmp_distance = 5;
            }
            else if (Math.Abs(one.mAtio_bmp_distance - 2) < 0.1)
            {
                one.mAtio_bmp_distance = 2;
            }
            for (int i = 3; i < 3 + num0; i++)
            {
                Cord c = new Cord();
                Array.Copy(bt, ii, bt1, 0, 8);
                c.mark = System.Text.Encoding.ASCII.GetString(bt1).Replace("\0", string.Empty).Trim();

                ii += 8;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.yb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xb = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.ya = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.xa = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.elevationI = BitConverter.ToInt32(bt2, 0);
                c.elevationI = (int)Math.Round(c.elevationI * 0.3);
                ii += 4;

                Array.Copy(bt, ii, bt2, 0, 4);
                c.type = BitConverter.ToInt32(bt2, 0);
                ii += 4;

                if (c.mark == "B")
                    one.m_Green_B = c;
                else if (c.mark == "T")
                    one.m_Green_T = c;
                else if (c.mark == "C")
                    one.m_Green_C = c;

                one.mvMark.Add(c);
            }

            int num = one.mvMark.Count;
            if (num >= 3)
            {
                //mark8 start
                Cord one8 = one.mvMark[num - 1];
                one.m_Start.xb = one8.xb;
                one.m_Start.yb = one8.yb;
                one.m_Start.xa = one8.xa;
                one.m_Start.ya = one8.ya;

                //mark7 drop
                Cord one7 = one.mvMark[num - 2];
                one.m_Drop.xb = one7.xb;
                one.m_Drop.yb = one7.yb;
                one.m_Drop.xa = one7.xa;
                one.m_Drop.ya = one7.ya;

                //mark6 drop_2
                Cord one6 = one.mvMark[num - 3];
                one.m_Drop_2.xb = one6.xb;
                one.m_Drop_2.yb = one6.yb;
                one.m_Drop_2.xa = one6.xa;
                one.m_Drop_2.ya = one6.ya;
            }
            if (!mbShowMark)
            {
                one.mvMark.Clear();
            }

            one.m_Hole.xb = one.m_C.xb;
            one.m_Hole.yb = one.m_C.yb;
            one.m_Hole.xa = one.m_C.xa;
            one.m_Hole.ya = one.m_C.ya;

            FromXYdistanceToGpsN(out one.m_Start.j, out one.m_Start.w, one.m_Start.xb, one.m_Start.yb, one.m_C, one.m_fRadian);
            // mvXYAll holds 9 entries per hole. The target is entries 1 and 2 of the next hole's
            // block, or of the first block when this is the last hole. Any exception here, such as
            // an index past the end of mvXYAll, leaves angleToNext as it was, and the method still
            // returns true.
            try
            {
                // For hole 2, i0 is 9 and i7 is 18, so xc1 and yc1 come from entries 19 and 20.
                int i0 = (iHole - 1) * 9;
                int i7 = i0 + 9;
                if (iHole >= mNumFairway)
                    i7 = 0;
                int xc1 = mvXYAll[i7 + 1];
                int yc1 = mvXYAll[i7 + 2];
                int xc2 = 0;
                int yc2 = 0;
                // The scan checks the pairs at i0+7, i0+5 and i0+3, in that order, and stops at
                // the first pair where both values are non-zero. If no pair qualifies, the values
                // of the i0+3 pair are used.
                for (int i = i0 + 7; i > i0 + 1; i -= 2)
                {
                    xc2 = mvXYAll[i];
                    yc2 = mvXYAll[i + 1];
                    if ((xc2 != 0) && (yc2 != 0))
                        break;
                }
                double angle = GetAngleFromBmp(xc2, yc2, xc1, yc1);
                one.angleToNext = angle - one.m_angle;
                // The angle is made relative to the fairway's own rotation and then turned back by
                // 90 degrees.
                one.angleToNext -= 90;
            }
            catch (Exception ee)
            {
            }
            return true;
        }

        /// <summary>
        /// Makes sure the whole-course image is loaded and then shows the whole course with no hole
        /// selected. mStepShowMain is 0 before loading, 1 while loading and 2 once loaded, and a
        /// failed load resets it to 0.
        /// </summary>
        private void BeginOneHoleSub_00()
        {
            if (mStepShowMain == 0)
            {
                mStepShowMain = 1;
                if (!Read_0_0_Img_j())
                {
                    mStepShowMain = 0;
                    return;
                }
                mStepShowMain = 2;
            }
            else if (mStepShowMain == 1)
            {
                // Another thread is loading, so this one polls every 20 ms until the flag leaves
                // 1.
                while (mStepShowMain == 1)
                {
                    Thread.Sleep(20);
                }
            }
            ZoomToCourtTotal();
            mIndexHole = 0;
            // With mIndexHole at 0, C# division truncates toward zero, so (0-1)/9 is 0 and (0-1)%9
            // is -1.
            mIndexLetterSelect = (mIndexHole - 1) / 9;
            mIndexNumSelect = (mIndexHole - 1) % 9;
        }

        /// <summary>
        /// Fits the whole-course bitmap inside the canvas, keeping its aspect ratio and centring
        /// it. It blocks until the canvas size has been set to a non-negative value.
        /// </summary>
        private void ZoomToCourtTotal()
        {
            while ((mHeightCanvas < 0) || (mWidthCanvas < 0))
            {
                Thread.Sleep(20);
            }
            mBmp = SKBitmap.Decode(mBmp_0_1_buf);
            mWidthBmp = mBmp.Width;
            mHeightBmp = mBmp.Height;

            double dUp = 0;
            double dDown = mHeightCanvas - 1;
            double dLeft = 0;
            double dRight = mWidthCanvas - 1;

            // Both ratios are height over width. A bitmap at least as tall, relative to its width,
            // as the canvas is fitted to the full height, and a flatter one to the full width.
            double atio_bmp = 1.0 * mHeightBmp / mWidthBmp;
            double atio_canvas = 1.0 * mHeightCanvas / mWidthCanvas;

            if (atio_bmp < atio_canvas)
            {
                mbThin = false;
            }
            else
            {
                mbThin = true;
            }

            if (mbThin)
            {
                // With dUp starting at 0, this condition holds on every call, so the fit below is
                // always applied.
                if ((dDown - dUp <= mHeightCanvas) || (dUp >= 0) || (dDown <= mHeightCanvas - 1))
                {
                    dUp = 0;
                    dDown = mHeightCanvas - 1;
                    // For example, with a 1000x2000 canvas (width x height) and a 500x2000 bitmap,
                    // the shown width is 500*2000/2000 = 500, and it is centred from x 250 to 750.
                    double bmpI_widthShow = 1.0 * mWidthBmp * mHeightCanvas / mHeightBmp;
                    dLeft = (mWidthCanvas - bmpI_widthShow) / 2;
                    dRight = dLeft + bmpI_widthShow;
                }


            }
            else
            {
                if ((dRight - dLeft <= mWidthCanvas) || (dLeft >= 0) || (dRight <= mWidthCanvas - 1))
                {
                    dLeft = 0;
                    dRight = mWidthCanvas - 1;
                    double bmpI_heightShow = 1.0 * mHeightBmp * mWidthCanvas / mWidthBmp;
                    dUp = (mHeightCanvas - bmpI_heightShow) / 2;
                    dDown = dUp + bmpI_heightShow;

                }
            }

            // The rectangle is not changed when it would exceed ten canvas sizes in both
            // directions.
            if ((dRight - dLeft > 10 * mWidthCanvas) && (dDown - dUp > 10 * mHeightCanvas))
            {
                return;
            }
            mRectBmp = new SKRect((float)dLeft, (float)dUp, (float)dRight, (float)dDown);
            // Every point's view coordinates depend on mRectBmp, so they are recomputed right
            // after it changes.
            FromBmpToViewCord_All();

            // The redraw is requested on the UI thread, because this method can run on a waiting
            // worker thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });

        }

        /// <summary>
        /// Shows the whole hole from tee to green as view step 0, or the green view for a par 3.
        /// </summary>
        private void ZoomToZoomAll()
        {
            // mvFairway holds two entries per hole, and this view uses the odd one. For hole 3, i0
            // is 5, and SetOneFairway_Start also reads entry 4.
            int i0 = (mIndexHole - 1) * 2 + 1;
            if ((mIndexHole < 1) || (i0 > mvFairway.Count))
            {
                return;
            }
            if (mvFairway[i0].par == 3)
            {
                ZoomToGreenCordMain();
                return;
            }
            mStepAtFairway = 0;
            SetOneFairway_Start();

            // SetBall_Start must run before ZoomAllCord_Fit, because the fit frames around m_Ball.
            SetBall_Start();//new ball and view ball
            ZoomAllCord_Fit(); //view and mouth

            SetMid_ZoomAll();

            m_MidSide.xb = m_Drop_2.xb;
            m_MidSide.yb = m_Drop_2.yb;
            FromBmpToViewCord(ref m_MidSide);
            mbRedLineAtLeft = CheckRedLineAtLeft_Step0();
            GetMarkNearBall();
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Sets mRectBmp so that the band from the green centre to the ball, plus margins, fills
        /// most of the canvas. It leaves mRectBmp unchanged when m_Green_C is null.
        /// </summary>
        private void ZoomAllCord_Fit()
        {
            if (m_Green_C == null)
            {
                return;
            }
            // The margins scale with the ratio: 50 units above the green centre, 35 below the
            // ball, and 40 on each side horizontally.
            double dUp = m_Green_C.yb - mAtio_bmp_distance * 50;
            double dDown = m_Ball.yb + mAtio_bmp_distance * 35;

            double dLeft = 0;
            double dRight = mWidthCanvas;
            double dUp1 = 0;
            double dDown1 = mHeightCanvas;
            double dLeft1 = 0;
            double dRight1 = mWidthCanvas;


            double value = Math.Abs(dUp - dDown);
            if (value != 0)
            {
                double x1 = m_Green_C.xb;
                double x2 = m_Ball.xb;
                if (x1 > x2)
                {
                    double a = x1;
                    x1 = x2;
                    x2 = a;
                }
                x1 -= mAtio_bmp_distance * 40;
                x2 += mAtio_bmp_distance * 40;
                double width0 = Math.Abs(x1 - x2);

                // Canvas width/height is compared with the band's width/height. A wider canvas
                // means the band's height decides the scale, and otherwise its width does.
                double atio_canvas = (1.0 * mWidthCanvas) / mHeightCanvas;
                double atio = width0 / value;

                if (atio_canvas > atio)
                {
                    // This maps bitmap y dUp to 10% and dDown to 90% of the canvas height. For a
                    // canvas height of 1000, with dUp 200, dDown 600 and bitmap height 2000, the
                    // scale is 800/400 = 2, dUp1 is 900-600*2 = -300 and dDown1 is -300+2*2000 =
                    // 3700.
                    dUp1 = (0.9 * mHeightCanvas) - dDown * (0.8 * mHeightCanvas) / (dDown - dUp);
                    dDown1 = dUp1 + ((0.9 * mHeightCanvas) - dUp1) * mHeightBmp / dDown;
                    // The image top is never left below the canvas top, nor its bottom above the
                    // canvas bottom. Either clamp changes the scale.
                    if (dUp1 > 0)
                    {
                        dUp1 = 0;
                    }
                    if (dDown1 < mHeightCanvas)
                    {
                        dDown1 = mHeightCanvas;
                    }
                    double heighBmpShow = dDown1 - dUp1;

                    double widthBmpShow = (1.0 * mWidthBmp) * heighBmpShow / mHeightBmp;
                    // A bitmap narrower than the canvas is enlarged to the canvas width and
                    // centred vertically, so no side gaps appear.
                    if (widthBmpShow < mWidthCanvas)
                    {
                        widthBmpShow = mWidthCanvas;
                        heighBmpShow = (widthBmpShow) * mHeightBmp / mWidthBmp;
                        dUp1 = -(heighBmpShow - mHeightCanvas) / 2;
                        dDown1 = dUp1 + heighBmpShow;
                    }

                    // The image is centred horizontally on the midpoint of the green centre and
                    // the ball. It is then shifted so that no gap is left at either side edge.
                    double center_bmp_x = (m_Green_C.xb + m_Ball.xb) / 2d;
                    dLeft1 = mWidthCanvas / 2 - center_bmp_x * widthBmpShow / mWidthBmp;
                    dRight1 = dLeft1 + widthBmpShow;
                    if (dLeft1 > 0)
                    {
                        dRight1 -= dLeft1;
                        dLeft1 = 0;
                    }
                    else if (dRight1 < mWidthCanvas)
                    {
                        dLeft1 += mWidthCanvas - dRight1;
                        dRight1 = mWidthCanvas;
                    }
                }
                else
                {
                    // Same mapping along x: x1 lands at 10% and x2 at 90% of the canvas width.
                    dLeft1 = (0.9 * mWidthCanvas) - x2 * (0.8 * mWidthCanvas) / (x2 - x1);
                    dRight1 = dLeft1 + ((0.9 * mWidthCanvas) - dLeft1) * mWidthBmp / x2;
                    if (dLeft1 > 0)
                    {
                        dLeft1 = 0;
                    }
                    if (dRight1 < mWidthCanvas)
                    {
                        dRight1 = mWidthCanvas;
                    }
                    double widthBmpShow = dRight1 - dLeft1;
                    double heighBmpShow = (1.0 * mHeightBmp) * widthBmpShow / mWidthBmp;

                    if (heighBmpShow < mHeightCanvas)
                    {
                        heighBmpShow = mHeightCanvas;
                        widthBmpShow = (heighBmpShow) * mWidthBmp / mHeightBmp;
                        dLeft1 = -(widthBmpShow - mWidthCanvas) / 2;
                        dRight1 = dLeft1 + widthBmpShow;
                    }

                    double center_bmp_y = (m_Green_C.yb + m_Ball.yb) / 2d;
                    dUp1 = mHeightCanvas / 2 - center_bmp_y * heighBmpShow / mHeightBmp;
                    dDown1 = dUp1 + heighBmpShow;
                    if (dUp1 > 0)
                    {
                        dDown1 -= dUp1;
                        dUp1 = 0;
                    }
                    else if (dDown1 < mHeightCanvas)
                    {
                        dUp1 += mHeightCanvas - dDown1;
                        dDown1 = mHeightCanvas;
                    }
                }
            }


            // When the band has zero height, the rectangle becomes the plain canvas rectangle
            // (0,0,width,height).
            mRectBmp = new SKRect((float)dLeft1, (float)dUp1, (float)dRight1, (float)dDown1);
            FromBmpToViewCord_All();
        }

        /// <summary>
        /// Places the mid marker on the drop point and sets the x view coordinate of both mid-side
        /// markers to -1.
        /// </summary>
        private void SetMid_ZoomAll()
        {
            m_MidSideB.xv = -1;
            m_MidSide.xv = -1;
            m_Mid.yb = m_Drop.yb;
            m_Mid.xb = m_Drop.xb;
            FromBmpToViewCord(ref m_Mid);
        }

        /// <summary>
        /// Same as ZoomToZoomAll, but as view step 5. It first loads the hole's images if needed:
        /// it reads them on this thread when stepShow is 0, or polls every 200 ms while another
        /// thread has it at 1.
        /// </summary>
        private void ZoomToZoomAll_ShowRecord()
        {
            int i0 = (mIndexHole - 1) * 2 + 1;
            if ((mIndexHole < 1) || (i0 > mvFairway.Count))
            {
                return;
            }
            Fairway one = mvFairway[i0];
            if (one.stepShow == 0)
            {
                ReadOneHole_Img_j(mIndexHole);
            }
            else if (one.stepShow == 1)
            {
                do
                {
                    Thread.Sleep(200);
                }
                while (one.stepShow == 1);
            }
            if (one.par == 3)
            {
                ZoomToGreenCordMain();
                return;
            }
            mStepAtFairway = 5;
            SetOneFairway_Start();
            SetBall_Start();//new ball and view ball
            ZoomAllCord_Fit(); //view and mouth
            SetMid_ZoomAll();

            m_MidSide.xb = m_Drop_2.xb;
            m_MidSide.yb = m_Drop_2.yb;
            mbRedLineAtLeft = CheckRedLineAtLeft_Step0();
            GetMarkNearBall();
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Shows the tee area as view step 1, or the green view for a par 3. The mid markers are
        /// placed only after ZoomStartCord has set mRectBmp, because their view coordinates come
        /// from it.
        /// </summary>
        private void ZoomToStartCordMain()
        {
            int i0 = (mIndexHole - 1) * 2 + 1;
            if ((mIndexHole < 1) || (i0 > mvFairway.Count))
            {
                return;
            }
            if (mvFairway[i0].par == 3)
            {
                ZoomToGreenCordMain();
                return;
            }
            mStepAtFairway = 1;
            SetOneFairway_Start();

            SetBall_Start();
            ZoomStartCord();

            SetMid_Start();

            SetMidSide();
            SeekSandAtFront();
            // Here sand is searched for before the mid-side is shrunk, which is the reverse of the
            // order used in the green views.
            ShrinkMidSideToFairway();

            SeekMidSideB();

            mbRedLineAtLeft = CheckRedLineAtLeft_Step1();
            GetMarkNearBall();
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Same framing as ZoomAllCord_Fit, but between the drop point and the ball, with a 50-unit
        /// margin both above and below. It does nothing when m_Drop is null.
        /// </summary>
        private void ZoomToStartCordN()
        {
            if (m_Drop == null)
            {
                return;
            }
            double dUp = m_Drop.yb - mAtio_bmp_distance * 50;
            double dDown = m_Ball.yb + mAtio_bmp_distance * 50;

            double value = Math.Abs(dUp - dDown);

            double dLeft = 0;
            double dRight = mWidthCanvas;
            double dUp1 = 0;
            double dDown1 = mHeightCanvas;
            double dLeft1 = 0;
            double dRight1 = mWidthCanvas;

            if (value != 0)
            {
                double x1 = m_Drop.xb;
                double x2 = m_Ball.xb;
                if (x1 > x2)
                {
                    double a = x1;
                    x1 = x2;
                    x2 = a;
                }
                x1 -= mAtio_bmp_distance * 40;
                x2 += mAtio_bmp_distance * 40;
                double width0 = Math.Abs(x1 - x2);

                double atio_canvas = (1.0 * mWidthCanvas) / mHeightCanvas;
                double atio = width0 / value;
                if (atio_canvas > atio)
                {
                    dUp1 = (0.9 * mHeightCanvas) - dDown * (0.8 * mHeightCanvas) / (dDown - dUp);
                    dDown1 = dUp1 + ((0.9 * mHeightCanvas) - dUp1) * mHeightBmp / dDown;
                    if (dUp1 > 0)
                    {
                        dUp1 = 0;
                    }
                    if (dDown1 < mHeightCanvas)
                    {
                        dDown1 = mHeightCanvas;
                    }
                    double heighBmpShow = dDown1 - dUp1;
                    double widthBmpShow = (1.0 * mWidthBmp) * heighBmpShow / mHeightBmp;
                    if (widthBmpShow < mWidthCanvas)
                    {
                        widthBmpShow = mWidthCanvas;
                        heighBmpShow = (widthBmpShow) * mHeightBmp / mWidthBmp;
                        dUp1 = -(heighBmpShow - mHeightCanvas) / 2;
                        dDown1 = dUp1 + heighBmpShow;
                    }
                    double center_bmp_x = (m_Drop.xb + m_Ball.xb) / 2d;
                    dLeft1 = mWidthCanvas / 2 - center_bmp_x * widthBmpShow / mWidthBmp;
                    dRight1 = dLeft1 + widthBmpShow;
                    if (dLeft1 > 0)
                    {
                        dRight1 -= dLeft1;
                        dLeft1 = 0;
                    }
                    else if (dRight1 < mWidthCanvas)
                    {
                        dLeft1 += mWidthCanvas - dRight1;
                        dRight1 = mWidthCanvas;
                    }
                }
                else
                {
                    dLeft1 = (0.9 * mWidthCanvas) - x2 * (0.8 * mWidthCanvas) / (x2 - x1);
                    dRight1 = dLeft1 + ((0.9 * mWidthCanvas) - dLeft1) * mWidthBmp / x2;
                    if (dLeft1 > 0)
                    {
                        dLeft1 = 0;
                    }
                    if (dRight1 < mWidthCanvas)
                    {
                        dRight1 = mWidthCanvas;
                    }
                    double widthBmpShow = dRight1 - dLeft1;
                    double heighBmpShow = (1.0 * mHeightBmp) * widthBmpShow / mWidthBmp;
                    if (heighBmpShow < mHeightCanvas)
                    {
                        heighBmpShow = mHeightCanvas;
                        widthBmpShow = (heighBmpShow) * mWidthBmp / mHeightBmp;
                        dLeft1 = -(widthBmpShow - mWidthCanvas) / 2;
                        dRight1 = dLeft1 + widthBmpShow;
                    }
                    double center_bmp_y = (m_Drop.yb + m_Ball.yb) / 2d;
                    dUp1 = mHeightCanvas / 2 - center_bmp_y * heighBmpShow / mHeightBmp;
                    dDown1 = dUp1 + heighBmpShow;
                    if (dUp1 > 0)
                    {
                        dDown1 -= dUp1;
                        dUp1 = 0;
                    }
                    else if (dDown1 < mHeightCanvas)
                    {
                        dUp1 += mHeightCanvas - dDown1;
                        dDown1 = mHeightCanvas;
                    }
                }
            }

            mRectBmp = new SKRect((float)dLeft1, (float)dUp1, (float)dRight1, (float)dDown1);
            FromBmpToViewCord_All();
        }

        /// <summary>
        /// Copies the selected Fairway's points, ratio and images into the page fields used for
        /// drawing. It decodes the colour buffer into mBmp and sets the bitmap size from it.
        /// </summary>
        private void SetOneFairway_Start()
        {
            int i0 = (mIndexHole - 1) * 2 + 1;
            if ((mIndexHole < 1) || (i0 > mvFairway.Count))
            {
                return;
            }
            Fairway one = mvFairway[i0];
            mBuf = null;
            // SeekMidSideB indexes mBuf as y*mWidthBmp+x, so this buffer is expected to hold one
            // byte per pixel of an image the size of mBmp.
            mBuf = one.mBuf;
            mBmp = null;
            mBmp = SKBitmap.Decode(one.mBufColor);
            mWidthBmp = mBmp.Width;
            mHeightBmp = mBmp.Height;
            // The list is shared rather than copied, so changes to mvMark also reach the Fairway.
            mvMark = one.mvMark;
            m_C = one.m_C;
            m_Hole = one.m_Hole;
            m_Green_B = one.m_Green_B;
            m_Green_C = one.m_Green_C;
            m_Green_T = one.m_Green_T;
            m_angle = one.m_angle;
            m_fRadian = one.m_fRadian;
            m_par = one.par;
            // The angle to the next hole is reset to 0 here instead of using the Fairway's
            // angleToNext.
            m_angleToNext = 0;

            m_Drop_2 = one.m_Drop_2;
            m_MidSide.xb = m_Drop_2.xb;
            m_MidSide.yb = m_Drop_2.yb;

            m_Drop = one.m_Drop;
            m_Start = one.m_Start;
            mAtio_bmp_distance = one.mAtio_bmp_distance;
            // When both entries of the hole have the same number of marks, elevations are copied
            // across by position from the even entry into the shared Cord objects. When mbShowMark
            // cleared both lists, the counts are 0 and nothing is copied.
            Fairway old = mvFairway[i0 - 1];
            if (old.mvMark.Count == one.mvMark.Count)
            {
                for (int i = 0; i < one.mvMark.Count; i++)
                {
                    Cord two = one.mvMark[i];
                    Cord two0 = old.mvMark[i];
                    two.elevationI = two0.elevationI;
                }
            }
        }



        /// <summary>
        /// Frames from 60 units above the drop point down to 35 below the ball, vertically at 10%
        /// to 90% of the canvas height, and centres the start point horizontally. Without a
        /// vertical span, the canvas rectangle is used.
        /// </summary>
        private void ZoomStartCord()
        {
            double dUp = m_Drop.yb - mAtio_bmp_distance * 60;
            double dDown = m_Ball.yb + mAtio_bmp_distance * 35;
            double dUp1 = 0;
            double dDown1 = mHeightCanvas;
            double dLeft = 0;
            double dRight = mWidthCanvas;
            if (dDown != dUp)
            {
                // For example, with a canvas height of 1000, a ratio of 2, drop yb 300 and ball yb
                // 900, dUp is 180 and dDown is 970, so the scale is 800/790 and dUp1 is about -82.
                dUp1 = (0.9 * mHeightCanvas) - dDown * (0.8 * mHeightCanvas) / (dDown - dUp);
                dDown1 = dUp1 + ((0.9 * mHeightCanvas) - dUp1) * mHeightBmp / dDown;
                double heighBmpShow = dDown1 - dUp1;
                // The image is shifted down rather than rescaled, so heighBmpShow keeps the size
                // measured before the shift, and no horizontal clamp follows.
                if (dDown1 < mHeightCanvas)
                {
                    dUp1 += mHeightCanvas - dDown1;
                    dDown1 = mHeightCanvas;
                }
                double widthBmpShow = (1.0 * mWidthBmp) * heighBmpShow / mHeightBmp;
                double center_bmp_x = m_Start.xb;
                dLeft = mWidthCanvas / 2 - center_bmp_x * widthBmpShow / mWidthBmp;
                dRight = dLeft + widthBmpShow;
            }

            mRectBmp = new SKRect((float)dLeft, (float)dUp1, (float)dRight, (float)dDown1);
            FromBmpToViewCord_All();
        }

        /// <summary>
        /// Puts the ball on the start point with elevation 0, and refreshes the distances to the
        /// hole and to the back and front of the green.
        /// </summary>
        private void SetBall_Start()
        {
            m_Ball.yb = m_Start.yb;
            m_Ball.xb = m_Start.xb;
            m_Ball.elevationI = 0;
            FromBmpToViewCord(ref m_Ball);

            mDistanceBall2Hole = GetDistanceHoleFromBmp(m_Ball, m_Hole);
            mDistanceBall2GreenBack = GetDistanceFromBmp(m_Ball, m_Green_B);
            mDistanceBall2GreenFront = GetDistanceFromBmp(m_Ball, m_Green_T);
        }

        /// <summary>
        /// Places the mid marker on the drop point, shifted by 20*m_a along x, and resets the x
        /// view coordinate of both mid-side markers to -1.
        /// </summary>
        private void SetMid_Start()
        {
            m_MidSideB.xv = -1;
            m_MidSide.xv = -1;
            m_Mid.yb = m_Drop.yb;
            m_Mid.xb = m_Drop.xb + 20 * m_a;
            FromBmpToViewCord(ref m_Mid);
        }

        /// <summary>
        /// Looks for a second mid-side point between the mid marker and the ball. m_MidSideB is
        /// first set to (-1,-1), and it stays there when either point falls outside the bitmap or
        /// GetEdgeCord fails.
        /// </summary>
        private void SeekMidSideB()
        {
            m_MidSideB.xb = -1; m_MidSideB.yb = -1;
            FromBmpToViewCord(ref m_MidSideB);

            int x1 = (int)Math.Round(m_Mid.xb);
            int y1 = (int)Math.Round(m_Mid.yb);

            int x0 = (int)Math.Round(m_Ball.xb);
            int y0 = (int)Math.Round(m_Ball.yb);

            if ((x1 >= mWidthBmp) || (x0 >= mWidthBmp) || (y1 >= mHeightBmp) || (y0 >= mHeightBmp))
            {
                return;
            }
            if ((x1 < 0) || (y1 < 0) || (x0 < 0) || (y0 < 0))
            {
                return;
            }
            int xFind = 0; int yFind = 0;
            // This is a row-major pixel index, built from the unrounded mid coordinates.
            int ii = (int)(m_Mid.yb * mWidthBmp + m_Mid.xb);
            if (ii < 0)
                return;
            byte value = mBuf[ii];
            // Only pixel values within 3 of 200 or 150 start an edge search, for example 198. For
            // other values, such as 170, xFind and yFind stay 0 and m_MidSideB is set to (0,0).
            if ((Math.Abs(value - 200) <= 3) || (Math.Abs(value - 150) <= 3))
            {
                if (!GetEdgeCord(out xFind, out yFind, x1, y1, x0, y0, value))
                {
                    return;
                }
            }
            m_MidSideB.xb = xFind;
            m_MidSideB.yb = yFind;
            FromBmpToViewCord(ref m_MidSideB);
        }

        /// <summary>
        /// Returns the lowest mark on the bitmap near the green, plus a margin of 50 units. A mark
        /// counts when its yb is under the green centre's yb plus 250 units and it lies closer than
        /// 250 to the green centre. When no mark qualifies, including when mvMark is empty, the
        /// result is 50 times the ratio.
        /// </summary>
        private double GetBmpGreenMarkMaxY()
        {
            double y0 = 0;
            double hein = m_Green_C.yb + mAtio_bmp_distance * 250;
            for (int i = 0; i < mvMark.Count; i++)
            {
                Cord one = mvMark[i];
                double distance1 = GetDistanceFromBmp(one, m_Green_C);
                if ((one.yb < hein) && (y0 < one.yb) && (distance1 < 250))
                {
                    y0 = one.yb;
                }
            }
            y0 += mAtio_bmp_distance * 50;
            return y0;
        }

        /// <summary>
        /// Green view (step 2) with the ball placed from the given j and w instead of a stored
        /// point. The sequence is the same as in ZoomToGreenCordMain.
        /// </summary>
        private void ZoomFromStartToGreenCordMain(double j, double w)
        {
            mStepAtFairway = 2;
            SetOneFairway_Green();

            // The ball must be placed before ZoomToGreenA frames the view, and the mid markers are
            // set after it.
            SetBall_Green_FromGps(j, w);
            ZoomToGreenA();

            SetMid_Green();
            SetMidSide();
            ShrinkMidSideToFairway();
            SeekSandAtFront();
            SeekMidSideB();

            mbRedLineAtLeft = CheckRedLineAtLeft();
            GetMarkNearBall();
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Converts j and w to distance coordinates, then to bitmap coordinates, then to view
        /// coordinates, in that order because each step reads the previous one. It then refreshes
        /// the ball's distances to the hole and to the green edges.
        /// </summary>
        private void SetBall_Green_FromGps(double j, double w)
        {
            FromGpsToXYdistance(out m_Ball.xa, out m_Ball.ya, j, w);
            FromXYdistanceToBmpCord(ref m_Ball);
            FromBmpToViewCord(ref m_Ball);

            mDistanceBall2Hole = GetDistanceHoleFromBmp(m_Ball, m_Hole);
            mDistanceBall2GreenBack = GetDistanceFromBmp(m_Ball, m_Green_B);
            mDistanceBall2GreenFront = GetDistanceFromBmp(m_Ball, m_Green_T);
        }

        /// <summary>
        /// Green view (step 2) for the selected hole: it loads the green Fairway, places the ball,
        /// frames the view, places the mid and mid-side markers, checks the red line side and the
        /// nearby mark, and redraws on the UI thread.
        /// </summary>
        private void ZoomToGreenCordMain()
        {
            mStepAtFairway = 2;
            SetOneFairway_Green();

            SetBall_Green();
            ZoomToGreenA();

            SetMid_Green();
            SetMidSide();
            ShrinkMidSideToFairway();
            SeekSandAtFront();
            SeekMidSideB();

            mbRedLineAtLeft = CheckRedLineAtLeft();
            GetMarkNearBall();
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }
    }
}
