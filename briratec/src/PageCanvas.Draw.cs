/*
 * Draws the golf-course overlays onto mCanvas with SkiaSharp: the ball's nearest marker with its
 * stacked distance boxes, every fairway's polyline in the whole-course view, the toolbar icons
 * with the hole title, and a set of helpers that put text in a translucent rounded box. All sizes
 * come from the scale factor m_a, or from a font size, so layouts grow with the screen. SetPaint
 * assigns every SKPaint field the other draw methods read, so it must run after m_a is known and
 * before any drawing. The GPS test methods set mSpeed and shared flags, and either start a new
 * GpsTest thread or wake a paused one through Done_GpsTest.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

#pragma warning disable CA1416

namespace WelreTix
{
    public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {
        // 显示离球最近的标记点及距离
        private bool ShowNearMarkCord(int fontsize)
        {
            Cord cord = m_MarkNearBall;
            // Nothing is drawn and false is returned when there is no nearest marker; the checks
            // that follow add more cases that return false.
            if (cord == null) return false;
            // Marker types strictly between -10 and 0 are skipped; -10, -13 and non-negative types
            // go on to be drawn.
            if ((cord.type < 0) && (cord.type > -10)) return false;
            if (cord.mark == "0") return false;
            // A ball whose view y is greater than mHeightCanvas is below the drawn area, so no
            // overlay is drawn for it.
            if (m_Ball.yv > mHeightCanvas) return false;

            // A red ring of radius 8·m_a around a filled red dot of radius 3·m_a marks the ball at
            // its view coordinates.
            mCanvas.DrawCircle ((float)m_Ball.xv, (float)m_Ball.yv, m_a*8, paintRed);
            mCanvas.DrawCircle ((float)m_Ball.xv, (float)m_Ball.yv, m_a*3, paintRedFill);

            // The distance is taken in xb/yb coordinates, not view coordinates, then divided by
            // mAtio_bmp_distance. For example, offsets 30 and 40 give 50, and with a ratio of 2
            // that is 25. Math.Round with 0 digits rounds halves to even, so 12.5 becomes 12.
            double d1 = Math.Abs(cord.xb - m_Ball.xb);
            double d2 = Math.Abs(cord.yb - m_Ball.yb);
            double d = Math.Sqrt(d1 * d1 + d2 * d2)/mAtio_bmp_distance;
            d = Math.Round (d, 0);

            double v1 = 0f;
            double v2 = 0f;
            double v3 = 0f;
            double v4 = 0f;
            v1 = cord.xv;
            v2 = cord.yv;
            v3 = m_Ball.xv;
            v4 = m_Ball.yv;
            // The dashed white connector from marker to ball is drawn only when both marker view
            // coordinates are positive. A marker at or left of/above 0 still gets its boxes but no
            // line.
            if ((v1>0) && (v2>0)) {
                SKPoint p1 = new SKPoint ((float)(v3), (float)(v4));
                SKPoint p2 = new SKPoint ((float)(v1), (float)(v2));
                mCanvas.DrawLine (p2, p1, paintWhiteDot);
            }

            // All box geometry derives from fontsize. For fontsize 25, xa is 2.5, a box row hh is
            // (int)20.5 = 20 and the baseline drop h is (int)9.0 = 9. Every row starts fY =
            // -55·m_a above the marker's view y.
            bool br = true;
            double xa = (double)fontsize / 10f;
            int hh = (int)(8.2 * xa);
            int h = (int)(3.6 * xa);
            float fY = -55f * m_a;
            // br is true when the marker is at or right of the ball. The boxes then sit right of
            // the marker, away from the ball; otherwise they go to its left.
            if(cord.xv < m_Ball.xv) br = false;

            String s = cord.mark;
            // Box width is estimated from the character count, not measured glyphs. For example, a
            // 3-character mark with xa 2.5 gives (3.4)·12.5 = 42.5, truncated to 42.
            int iii = (int)((s.Length+0.4) * 5f*xa);
            SKRect r1 = new SKRect();
            // On the right side the box starts 4·xa past the marker; on the left its right edge
            // stops 5·xa before the marker, so the two sides are not mirror images.
            if (br) {
                r1.Left = (float)(cord.xv + 4f*xa);
            } else {
                r1.Left = (float)(cord.xv - iii - xa * 5);
            }
            r1.Right = r1.Left + iii;
            r1.Top = (float)(cord.yv) + fY;
            r1.Bottom = r1.Top + hh;
            mCanvas.DrawRoundRect(r1, (float)(xa * 1f), (float)(xa * 1f), paintYellowLightFill);
            // The text paint is centre-aligned, so x is the box middle. Adding h to MidY lowers
            // the baseline so the glyphs sit roughly centred vertically.
            mCanvas.DrawText(s, r1.MidX, r1.MidY + h, paintBlackTextCenter);

            // 在果岭上，小球上显示旗杆标志
            SKRect r = SKRect.Create((float)(cord.xv - m_a * 10.5), (float)(cord.yv - m_a * 11), m_a * 22, m_a * 22);
            // The flag bitmap is a 22·m_a square roughly centred on the marker and is drawn only
            // for type -13. It reads element 0 of mvMarkSKBitmap.
            if(cord.type == -13) mCanvas.DrawBitmap(mvMarkSKBitmap[0], r);

            // A small yellow dot of radius xa marks the marker point itself, drawn after the flag
            // so it stays visible on top.
            mCanvas.DrawCircle((float)cord.xv, (float)cord.yv, (float)xa, paintYellowFill);
            // The second row, one hh lower, shows mDistanceBallNear2Hole as text. Its width
            // follows its own string length, so each row can have a different width while sharing
            // the same anchor side.
            String dd = mDistanceBallNear2Hole+"" ;
            int ii1 = (int)((dd.Length + 0.4) * 5f * xa);
            SKRect r2 = new SKRect();
            if (br) {
                r2.Left = (float)(cord.xv + 4f*xa);
            } else {
                r2.Left = (float)(cord.xv - ii1 - xa * 5);
            }
            r2.Right = r2.Left + ii1;
            r2.Top = (float)(cord.yv + hh) + fY;
            r2.Bottom = r2.Top + hh;
            mCanvas.DrawRoundRect(r2, (float)(xa * 1f), (float)(xa * 1f), paintGrayFill);
            mCanvas.DrawText(dd, r2.MidX, r2.MidY + h, paintYellowTextCenter);

            // The third row, two hh below the first, shows the rounded ball-to-marker distance d.
            // Because d is a whole-valued double here, it prints without decimals, for example
            // "25".
            String dc = d + "";
            int ii = (int)((dc.Length + 0.4) * 5f * xa);
            SKRect r42 = new SKRect();
            if (br) {
                r42.Left = (float)(cord.xv + 4f*xa);
            } else {
                r42.Left = (float)(cord.xv - ii - xa * 5);
            }
            r42.Right = r42.Left + ii;
            r42.Top = (float)(cord.yv + hh*2) + fY;
            r42.Bottom = r42.Top + hh;
            mCanvas.DrawRoundRect(r42, (float)(xa * 1), (float)(xa * 1), paintGrayFill);
            mCanvas.DrawText(dc, r42.MidX, r42.MidY + h, paintWhiteTextAtCenter);

            // The fourth box appears only when mDistanceBall2Hole exceeds 50. It uses !br, so it
            // sits on the opposite side of the marker, level with the second row, 1.4·hh tall and
            // in the larger 38·m_a font.
            if (mDistanceBall2Hole > 50) {
                String s22 = mDistanceBall2Hole + "";
                String ext = "";
                // The elevation suffix is added only with mbHaveHeight. Positive values get an
                // explicit "+", negative ones already carry "-", and zero adds nothing. For
                // example, 180 becomes "180+5" or "180-3".
                if (mbHaveHeight) {
                    if (m_Ball.elevationI > 0) ext = "+" + m_Ball.elevationI;
                    else if (m_Ball.elevationI < 0) ext = m_Ball.elevationI + "";
                } // mbHaveHeight
                s22 = s22 + ext;
                // Width here uses m_a·20 per character instead of xa to match the larger font. For
                // example, "180+5" gives 5.4·20 = 108·m_a.
                int ii22 = (int)((s22.Length+0.4) * m_a * 20);
                SKRect r22 = new SKRect();
                if (!br) {
                    r22.Left = (float)(cord.xv + 4f * xa);
                } else {
                    r22.Left = (float)(cord.xv - ii22 - xa * 5);
                }
                r22.Right = r22.Left + ii22;
                r22.Top = (float)(cord.yv + hh) + fY;
                r22.Bottom = r22.Top + hh * 1.4f;
                mCanvas.DrawRoundRect(r22, (float)(xa * 1), (float)(xa * 1), paintGrayFill);
                mCanvas.DrawText(s22, r22.MidX, r22.MidY + h, paintYellowTextCenter_L);
            } // if (mDistanceBall2Hole > 50)

            return true;
        }


        // 计算轨迹点
        private void ShowTrajectory() {
            // Points are sampled at each whole step v0 from 0 through Trajectory.X_Shift_Max,
            // using the fixed parameters below. Each step pairs X_Shift and Y_Shift into one
            // SKPoint. If the maximum is below 0 the loop adds nothing. The list stays local to
            // the method.
            double v0;
            var m_SKPath = new System.Collections.Generic.List<SKPoint>();

            double xM = 12, gra = 100, yVa = 20, m = 1.5;
            double xi = Trajectory.X_Shift_Max(xM, gra, yVa, m);
            for (v0 = 0; v0 <= xi; v0 ++) {
                double p1 = Trajectory.X_Shift(xM, gra, yVa, m, v0);
                double p2 = Trajectory.Y_Shift(xM, gra, yVa, m, v0);
                SKPoint p = new SKPoint((float)p1, (float)p2);
                m_SKPath.Add(p);
            };
        }



        /// <summary>
        /// The box starts 4·m_a right of x and spans 34·m_a vertically, from y-17·m_a. Its width is
        /// 20·m_a per character, so it does not measure glyphs. Text begins at the left edge with
        /// its baseline 3·m_a above the bottom, so a left-aligned paint fits it.
        /// </summary>
        private void ShowTextAtRight_42(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x + 4f * m_a);
            r.Right = r.Left + n * 20 * m_a;
            r.Top = (float)(y - 17 * m_a);
            r.Bottom = r.Top + 34 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Left + 0.2f * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// This is the same right-side layout at a smaller height of 27·m_a, with two characters of
        /// padding. For example, 4 characters give (4+2)·12 = 72·m_a.
        /// </summary>
        private void ShowTextAtRight_30(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x + 4f * m_a);
            r.Right = r.Left + (n + 2) * 12 * m_a;
            r.Top = (float)(y - 16 * m_a);
            r.Bottom = r.Top + 27 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Left + 0.2f * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// Left-side variants fix the box's right edge 5·m_a left of x and grow leftwards. Text is
        /// anchored at the right edge minus 3·m_a, which lines up with a right-aligned paint such
        /// as paintWhiteTextAtLeft.
        /// </summary>
        private void ShowTextAtLeft_42(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Right = (float)(x - 5f * m_a);
            r.Left = r.Right - n * 25 * m_a;
            r.Top = (float)(y - 17 * m_a);
            r.Bottom = r.Top + 34 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Right - 3 * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// The width (n+0.5)·14·m_a gives a 4-character string 63·m_a, with the right edge fixed
        /// 5·m_a left of x.
        /// </summary>
        private void ShowTextAtLeft_30(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Right = (float)(x - 5f * m_a);
            r.Left = r.Right - (n + 0.5f) * 14 * m_a;
            r.Top = (float)(y - 16 * m_a);
            r.Bottom = r.Top + 27 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Right - 3 * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// This is the smallest right-side box: 22·m_a tall, from y-15·m_a, and 15·m_a per
        /// character with no padding.
        /// </summary>
        private void ShowTextAtRight(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x + 4 * m_a);
            r.Right = r.Left + n * 15 * m_a;
            r.Top = (float)(y - 15 * m_a);
            r.Bottom = r.Top + 22 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Left + 1 * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// One character of padding is added: (n+1)·10·m_a, so 5 characters span 60·m_a. It is used
        /// for the hole title in ShowBmpButton.
        /// </summary>
        private void ShowTextAtRight_M(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x + 4 * m_a);
            r.Right = r.Left + (n + 1) * 10 * m_a;
            r.Top = (float)(y - 16 * m_a);
            r.Bottom = r.Top + 22 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Left + 0.2f * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// The small left-side box is (n+1)·9·m_a wide and ends 5·m_a left of x.
        /// </summary>
        private void ShowTextAtLeft(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Right = (float)(x - 5 * m_a);
            r.Left = r.Right - (n + 1) * 9 * m_a;
            r.Top = (float)(y - 16 * m_a);
            r.Bottom = r.Top + 22 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Right - 3 * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// The box is centred on x, with half its width n·7·m_a on each side. Text is drawn at x
        /// itself, so a centre-aligned paint is needed. For example, 4 characters span x-28·m_a to
        /// x+28·m_a.
        /// </summary>
        private void ShowTextAtCenter(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x - n * 7 * m_a);
            r.Right = r.Left + n * 14 * m_a;
            r.Top = (float)(y - 15 * m_a);
            r.Bottom = r.Top + 24 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, (float)x, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// This is the large centred box at 25·m_a per character. It sits higher than
        /// ShowTextAtCenter, from y-25·m_a, because of its 34·m_a height.
        /// </summary>
        private void ShowTextAtCenter_L(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x - n * 12.5 * m_a);
            r.Right = r.Left + n * 25 * m_a;
            r.Top = (float)(y - 25 * m_a);
            r.Bottom = r.Top + 34 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, (float)x, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// The box lies to the left of x: its right edge is 2·m_a before x and it extends
        /// (n+0.4)·11·m_a leftwards. Text is anchored 1.5·m_a inside that right edge.
        /// </summary>
        private void ShowTextRightMy_20(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Right = (float)(x - 2 * m_a);
            r.Left = r.Right - (n + 0.4f) * 11 * m_a;
            r.Top = (float)(y - 13 * m_a);
            r.Bottom = r.Top + 20 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Right - 1.5f * m_a, r.Bottom - 3 * m_a, pa);
        }

        /// <summary>
        /// The width is n·19·m_a with no padding term. For example, 4 characters give 76·m_a,
        /// compared with 72·m_a from ShowTextAtRight_30.
        /// </summary>
        private void ShowTextAtRight_30_cn(String s, double x, double y, SKPaint pa)
        {
            int n = s.Length;
            SKRect r = new SKRect();
            r.Left = (float)(x + 4 * m_a);
            r.Right = r.Left + n * 19 * m_a;
            r.Top = (float)(y - 16 * m_a);
            r.Bottom = r.Top + 27 * m_a;
            mCanvas.DrawRoundRect(r, m_a * 5, m_a * 5, paintGrayFill);
            mCanvas.DrawText(s, r.Left + 0.2f * m_a, r.Bottom - 3 * m_a, pa);
        }



        private void ShowAll()
        {
            // mvXYAll holds 9 ints per hole: a hole number followed by four x,y pairs. Nothing is
            // drawn unless the count is exactly mNumFairway·9, so a partly loaded list shows
            // nothing.
            int n = mvXYAll.Count;
            if (n != mNumFairway*9) return;
            int i, j;

            // Stored coordinates are offsets inside mRectBmp, scaled by the view-to-bitmap ratios.
            // For example, x = 100 with ratio 0.5 and left 20 lands at 70.
            double x0 = mRectBmp.Left;
            double y0 = mRectBmp.Top;

            float rrr1 = 3 * m_a;
            float rrr2 = 3 * m_a;
            for (i=0; i<n; i+=9)
            {
                int hole = mvXYAll[i];
                var SKPath = new System.Collections.Generic.List<SKPoint>();

                // j takes the values i+1, i+3, i+5 and i+7, reading pairs up to index i+8, the
                // last slot of the record.
                for (j=i+1; j<i+9; j+=2) {
                    int x = mvXYAll[j];
                    int y = mvXYAll[j+1];
                    // A pair whose x is 0 is treated as absent and skipped; y is not checked.
                    if (x == 0) continue;
                    float p1 = (float)(x0 + x*mRectAtioX_view_bmp);
                    float p2 = (float)(y0 + y*mRectAtioY_view_bmp);

                    SKPoint p = new SKPoint(p1, p2);
                    SKPath.Add(p);
                }

                // At least two points are needed, which also guarantees that SKPath[1] exists for
                // the label position below.
                if (SKPath.Count >= 2)
                {
                    // Each segment is drawn in blue with a white ring at its start point. The last
                    // point never gets a white ring and is marked in red instead. For example,
                    // points A, B, C give segments AB and BC, white at A and B, and red at C.
                    for (j=1; j<SKPath.Count; j++)
                    {
                        SKPoint p1 = SKPath[j-1];
                        SKPoint p2 = SKPath[j];
                        mCanvas.DrawLine(p1, p2, paintBlue);
                        mCanvas.DrawCircle(p1.X, p1.Y, rrr1, paintWhite);
                    }
                    mCanvas.DrawCircle(SKPath[SKPath.Count-1].X, SKPath[SKPath.Count-1].Y, rrr2, paintRed);

                    // The hole name is placed at the midpoint of the first drawn segment.
                    float xt1 = (SKPath[0].X + SKPath[1].X)/2;
                    float yt1 = (SKPath[0].Y + SKPath[1].Y)/2;
                    String st = HoleName(hole);
                    mCanvas.DrawText(st, xt1, yt1,
                       paintYellowTextCenter);
                }
            } // for (i=0; i<n; i+= 9)
        }




        private void ShowBmpButton()
        {
            float r = m_a*5;
            // The return button's background and icon are left out while mbLoadingData is set.
            if (!mbLoadingData) {
                mCanvas.DrawRoundRect(mRectBmpReturn, r, r, paintGrayFill);
                mCanvas.DrawBitmap(mBmpReturn, mRectBmpReturn);
            }

            mCanvas.DrawRoundRect(mRectBmpHelp, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpHelp, mRectBmpHelp);

            // The lock and GPS buttons keep fixed rectangles but swap their icon to show the
            // current mbLockBallPos or mbFollowGps state.
            mCanvas.DrawRoundRect(mRectBmpToLockBallPos, r, r, paintGrayFill);
            if (mbLockBallPos) mCanvas.DrawBitmap(mBmpToLockBallPos, mRectBmpToLockBallPos);
            else mCanvas.DrawBitmap(mBmpToMoveBallPos, mRectBmpToLockBallPos);

            mCanvas.DrawRoundRect(mRectBmpToStopGps, r, r, paintGrayFill);
            if (mbFollowGps) mCanvas.DrawBitmap(mBmpToStopGps2, mRectBmpToStopGps);
            else mCanvas.DrawBitmap(mBmpToStopGps, mRectBmpToStopGps);

            mCanvas.DrawRoundRect(mRectBmpToHorLine, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpToHorLine, mRectBmpToHorLine);
            mCanvas.DrawRoundRect(mRectBmpToGreenCord, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpToGreenCord, mRectBmpToGreenCord);
            mCanvas.DrawRoundRect(mRectBmpToStartCord, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpToStartCord, mRectBmpToStartCord);


            mCanvas.DrawRoundRect(mRectBmpShowAll, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpShowAll, mRectBmpShowAll);

            mCanvas.DrawRoundRect(mRectBmpPrev, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpPrev, mRectBmpPrev);

            mCanvas.DrawRoundRect(mRectBmpNext, r, r, paintGrayFill);
            mCanvas.DrawBitmap(mBmpNext, mRectBmpNext);

            float x1 = m_a*60;
            float y1 = m_a*60;
            String s = "";
            // The title is drawn on the canvas only for a real hole. An index of 0 or below gets
            // the fixed whole-course text, which goes only to the label.
            if(mIndexHole > 0) {
                s = HoleName(mIndexHole) + "  Par" + m_par;
                String s2 = "";
                if (mIndexHole > 0)
                {
                    // mvFairway holds two entries per hole, and the title reads the first of them.
                    // For example, hole 3 reads index 4. sHole is appended only when it is
                    // non-null and non-empty.
                    CordHole hole = mvFairway[(mIndexHole - 1) * 2].m_Hole;
                    if ((hole != null) && (hole.sHole != null) && (hole.sHole.Length > 0))
                    {
                        s2 += "   " + hole.sHole;
                    }
                }
                ShowTextAtRight_M(s + s2, x1, y1, paintWhiteText);
            }
            else {
                s = "全场";
            }

            // The label update is posted to the main thread, as Xamarin.Forms requires for view
            // changes. The lambda captures s, so it shows the text built above.
            Device.BeginInvokeOnMainThread(() =>
            {
                mLabelFairwayName.Text = s;
            });
        }







        /// <summary>
        /// Every stroke width, text size and dash length is multiplied by m_a when the paint is
        /// created. Paints built before m_a changes keep their old sizes until this runs again.
        /// </summary>
        private void SetPaint() {

            paintBlack = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Black,
                StrokeWidth = m_a * 1.5f,
            };
            paintBlackTextCenter = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Black,
                StrokeWidth = m_a * 2,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Center,
            };
            paintWhiteText2 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 20 * m_a,
                TextAlign = SKTextAlign.Right,
            };

            paintYellow = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 1,
            };
            // Dash pattern: 7·m_a drawn, then 5·m_a gap, starting at phase 12·m_a. The red, blue,
            // white and purple dotted paints repeat this pattern.
            paintYellowDot = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 2,
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new float[] { 7 * m_a, 5 * m_a }, 12 * m_a),
            };
            paintYellowFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
            };
            // The fill is a light gray at alpha 160 of 255, so the box behind the marker name is
            // partly see-through.
            paintYellowLightFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = Xamarin.Forms.Color.FromRgba(240, 240, 240,160).ToSKColor()
            };
            paintYellowTextCenter = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 3,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Center,
            };
            paintYellowText = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 3,
                TextSize = 32 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintYellowText_L = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 3,
                TextSize = 38 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintYellowTextCenter_L = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 3,
                TextSize = 38 * m_a,
                TextAlign = SKTextAlign.Center,
            };
            // The "AtLeft" text paints are right-aligned, so the string ends at the x given to
            // DrawText, which is what the left-side box helpers pass.
            paintYellowTextAtLeft = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Yellow,
                StrokeWidth = m_a * 3,
                TextSize = 32 * m_a,
                TextAlign = SKTextAlign.Right,
            };
            paintOrchidDot = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Purple,
                StrokeWidth = m_a * 2,
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new float[] { 7 * m_a, 5 * m_a }, 12 * m_a),
            };
            paintOrchidText = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Purple,
                StrokeWidth = m_a * 3,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintOrchidFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Purple,
            };

            paintRed = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = m_a * 2,
            };
            paintRedFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Red,
            };
            paintRedDot = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Red,
                StrokeWidth = m_a * 2,
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new float[] { 7 * m_a, 5 * m_a }, 12 * m_a),
            };
            paintRedText_30 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.OrangeRed,
                StrokeWidth = m_a * 3,
                TextSize = 30 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintRedTextAtLeft_30 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.OrangeRed,
                StrokeWidth = m_a * 3,
                TextSize = 30 * m_a,
                TextAlign = SKTextAlign.Right,
            };

            paintBlue = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Blue,
                StrokeWidth = m_a * 2,
            };
            paintBlueDot = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Blue,
                StrokeWidth = m_a * 2,
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new float[] { 7 * m_a, 5 * m_a }, 12 * m_a),
            };
            paintBlueText = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Blue,
                StrokeWidth = m_a * 2,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintWhite = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.White,
                StrokeWidth = m_a * 1,
            };
            paintWhiteB = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
            };
            paintWhiteFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
            };
            paintWhiteDot = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                StrokeCap = SKStrokeCap.Butt,
                PathEffect = SKPathEffect.CreateDash(new float[] { 7 * m_a, 5 * m_a }, 12 * m_a),
            };
            paintWhiteText = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintWhiteText_30 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 30 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintWhiteText_32 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 30 * m_a,
                TextAlign = SKTextAlign.Left,
            };
            paintWhiteText_L = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 3,
                TextSize = 38 * m_a,
                TextAlign = SKTextAlign.Left,
            };

            paintWhiteTextAtCenter_L = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 38 * m_a,
                TextAlign = SKTextAlign.Center,
            };
            paintWhiteTextAtCenter = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Center,
            };
            paintWhiteTextAtLeft = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 25 * m_a,
                TextAlign = SKTextAlign.Right,
            };
            paintWhiteTextAtLeft_30 = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 30 * m_a,
                TextAlign = SKTextAlign.Right,
            };
            paintWhiteTextAtLeft_L = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.White,
                StrokeWidth = m_a * 2,
                TextSize = 38 * m_a,
                TextAlign = SKTextAlign.Right,
            };

            // A dark colour at alpha 50 of 255 gives every text box and button its faint
            // translucent background.
            paintGrayFill = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = Color.FromRgba(24, 20, 17,50).ToSKColor(),
            };
        }

        private void BeginGpsTest() {
            // This only acts while a test is active, that is, while mbGpsTestOk is false. It sets
            // the speed to 0 and raises the pause flag for the running test to read.
            if (!mbGpsTestOk) {
                mSpeed = 0;
                mbGpsTestPause = true;
            } // if (!mbGpsTestOk)
        }

        private void BeginGpsTest1()
        {
            // The speed is set before the branch, so both a new run and a resumed run use 1000.
            mSpeed = 1000;
            if (mbGpsTestOk)
            {
                // The flags are reset and mbGpsTestOk is cleared before the thread starts. The new
                // GpsTest therefore sees a running, unpaused state, and a repeated call takes the
                // resume branch instead of starting a second thread.
                mbGpsTestStop = false;
                mbGpsTestPause = false;
                mbGpsTestOk = false;
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(GpsTest));
                t.Start();
            }
            else {
                // When a test already exists, the pause is cleared and Done_GpsTest is signalled
                // to wake the waiting test at the new speed.
                mbGpsTestPause = false;
                Done_GpsTest.Set();
            } // if (mbGpsTestOk)
        }

        private void BeginGpsTest2()
        {
            // This matches BeginGpsTest1 except that the speed is 200 instead of 1000. The same
            // start-or-resume rule applies, keyed on mbGpsTestOk.
            mSpeed = 200;
            if (mbGpsTestOk)
            {
                mbGpsTestStop = false;
                mbGpsTestPause = false;
                mbGpsTestOk = false;
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(GpsTest));
                t.Start();
            }
            else
            {
                mbGpsTestPause = false;
                Done_GpsTest.Set();
            } // if (mbGpsTestOk)
        }
    }
}
