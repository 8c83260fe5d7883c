/*
 * Models a ball's flight with static methods. Y_Shift gives the height at a time. X_Shift gives
 * horizontal travel from the horizontal velocity through a logarithmic formula. TimeMaxFly and
 * X_Shift_Max step time forward until the height reaches zero. X_Shift calls both Y_Shift and
 * TimeMaxFly, and every time argument is divided by 10 on entry.
 */
using System;

namespace WelreTix
{
    public class Trajectory
    {
        public static double X_Shift(double d, double v, double a, double hh, double t)
        {
	        t /= 10.0;
	        double m_Rho = Math.PI;
	        double r = d / 2000.0;

	        
	        double m = 31400.0 * m_Rho * r * r * r / 3.0;    
	        double s = m_Rho * r * r;
	        double vt = Math.Cos(a * m_Rho / 180.0) * v;    
            
	        // An angle outside [0, 190) or a speed outside [0, 200] zeroes vt, so mt equals 2m,
	        // the two logarithms cancel and the travel is 0.
	        if (a >= 190.0 || a < 0.0 || v < 0.0 || v > 200.0)
	        {
		        vt = 0.0;
	        }
	        double mt = 0.6465 * s * vt * t + 2.0 * m;
	        double l = 2.0 * m / (0.6465 * s);
	        double y = l * (Math.Log(mt) - Math.Log(2.0 * m));

            // Multiplying by 10 hands Y_Shift the caller's original time. Once the height is 0,
            // time is clamped to the landing time, so the travel stops growing after landing.
            if (0.0 == Y_Shift(d, v, a, hh,t * 10) && 0 != t)
            {
	            t = TimeMaxFly(d, v, a, hh);
                mt = 0.6465 * s * vt * t + 2.0 * m;
                y = l * (Math.Log(mt) - Math.Log(2.0 * m));
            }
	        return y;
        }

        /// <summary>
        /// The result is never negative. It is f1 while that stays at or above zero, then f2 while
        /// positive, else 0, which callers read as landed.
        /// </summary>
        public static double Y_Shift(double d, double v, double a, double hh, double t)
        {
	        double m_Rho = Math.PI;
	        double i = Math.Sin(a * m_Rho / 180.0) * v;    
	        if (a == 0.0)
	        {
		        i = 0.0;
	        }
	        t /= 10.0;

	        double f1 = i * t + hh - 4.9 * t * t;
	        double f2 = i * i / 19.6 + hh - 4.9 * t * t;
	        double d1 = 0.0;
	        if (f1 >= 0.0)
	        {
		        d1 = f1;
	        }
	        else if (f2 > 0.0)
	        {
		        d1 = f2;
	        }
	        else
	        {
		        d1 = 0.0;
	        }
	        return d1;
        }
        public static double X_Shift_Max(double d, double v, double a, double hh)
        {
	        int t = 1;
            // Each step of t is 1/100 of Y_Shift's internal time unit, because Y_Shift divides t /
            // 10.0 by 10 again. The same holds in TimeMaxFly, so its t / 100.0 result is already
            // an internal time that X_Shift can use directly.
            while  (Y_Shift(d, v, a, hh, t / 10.0) > 0.0)
            {
		        t++;
            }
	        double mX = X_Shift(d, v, a, hh, t / 10.0);
	        // With angle 0 and launch height 0 the loop stops at t = 1, and the result is forced
	        // to 0.
	        if (a == 0.0 && hh == 0.0)
	        {
		        mX = 0.0;
	        }
	        return mX;
        }

        public static double TimeMaxFly(double d, double v, double a, double hh)
        {
	        int t = 1;
            while (Y_Shift(d, v, a, hh, t / 10.0) > 0.0)
            {
		        t++;
            }
	        double mY = t / 100.0;
	        if (a == 0.0 && hh == 0.0)
	        {
		        mY = 0.0;
	        }
            return mY;
        }
    }
}
