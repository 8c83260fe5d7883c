using System;

namespace WelreTix
{
    /// <summary>
    /// Smooths the GPS fixes between calls: each fix moves the smoothed point half way towards
    /// it; a fix farther than JumpMeters from it (the first fix, or one after a long move) starts
    /// again at that fix. A point is "ready" when it is at least MoveMeters from the last ready
    /// one, so jitter in place does not move the ball or redraw the view.
    /// </summary>
    public static class ToolSmoothGps
    {
        const double JumpMeters = 30;
        const double MoveMeters = 1;
        const double Weight = 0.5;          // share of the new fix in the smoothed point

        static readonly object somePrivateStaticObject = new object();
        static bool mbHave;                 // the smoothed point exists
        static double mJ, mW;               // the smoothed point
        static bool mbReady;                // a point was reported ready
        static double mJReady, mWReady;     // the last point reported ready

        /// <summary>
        /// j, w: the fix (longitude, latitude); j2, w2: the smoothed point, set on every call.
        /// True when the smoothed point is ready.
        /// </summary>
        public static bool SmoothGps(out double j2, out double w2, double j, double w)
        {
            lock (somePrivateStaticObject)
            {
                if (!mbHave || Utils.CalcGPSDistanceSub(mJ, mW, j, w) * 1000 > JumpMeters)
                {
                    mJ = j;
                    mW = w;
                    mbHave = true;
                }
                else
                {
                    mJ += (j - mJ) * Weight;
                    mW += (w - mW) * Weight;
                }
                j2 = mJ;
                w2 = mW;

                if (mbReady && Utils.CalcGPSDistanceSub(mJReady, mWReady, mJ, mW) * 1000 < MoveMeters)
                {
                    return false;
                }
                mJReady = mJ;
                mWReady = mW;
                mbReady = true;
                return true;
            }
        }
    }
}
