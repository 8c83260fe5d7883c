/*
 * Turns location fixes into positions of the ball marker on the current hole's bitmap, and handles
 * dragging of the aim points drawn over it. Fixes arrive from a Plugin.Geolocator listener
 * (TrackBeginSub subscribes CrossGeolocator_Current_PositionChanged, which calls AddGps to queue
 * triples under a lock and signal Done_Gps for the GpsWork loop), from the polling loops
 * WorkGpsGet and GetGps, or from the scripted replay in GpsTest. Every path reaches GpsTo or
 * GpsChangeBallMain, which convert the fix through distance, bitmap and view coordinates. On
 * touch, CheckMidMove chooses which point is grabbed and records its start in m_DotBeginMove. The
 * MovingWhiteLineN variants and MovingMidSide then offset that point by the touch delta and
 * recompute the side point, the red-line side and the nearby marks. Bitmap tests read mBuf, one
 * byte per pixel at y * mWidthBmp + x.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using SkiaSharp;

namespace WelreTix
{
    public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {
        /// <summary>
        /// Replays a fixed route by moving the ball through interpolated points, and blocks the
        /// calling thread for the whole replay. It chooses the hole from the first point, then
        /// walks each pair of consecutive points in 50 equal steps. Between steps it either waits
        /// on Done_GpsTest while mbGpsTestPause is set, or sleeps mSpeed milliseconds.
        /// mbGpsTestStop ends both loops. mbGpsTestOk is set at the end, whether the route finished
        /// or was stopped.
        /// </summary>
        void GpsTest()
        {
            // Flat list of coordinate pairs: even indexes are read as j and odd indexes as w, so
            // the length must stay even.
            double[] a2d = {
                          113.9557495438, 22.5325008743,
                          113.9545592396, 22.5313109758,
                          113.952659698,
                          22.5302878947,
                          113.9522635317,
                          22.5305890955,
                          113.9522323126,
                          22.5285762193,
                          113.953332209,
                          22.5259759112,
                          113.9522475546,
                          22.5261373801,
                          113.9542788585,
                          22.524146558,
                          113.9533451424,
                          22.524151873,
                          113.9518929141,
                          22.5254198076,
                          113.9510555996,
                          22.5264837327,
                          113.9511100858,
                          22.526726796,
                          113.9514241916,
                          22.5290530254,
                          113.9514771922,
                          22.5313548732,
                          113.9513011446,
                          22.5315515207,
                          113.951893,
                          22.53313439,
                          113.9515748949,
                          22.5334474393,
                          113.9532485322,
                          22.5333544233,
                          113.955070172,
                          22.5335867547,
                          113.9556095175,
                          22.53336555,
                          113.9536906448,
                          22.5326725302,
                          113.9519302022,
                          22.5315100227,
                          113.9520075117,
                          22.5310779004,
                          113.9540504306,
                          22.5318347841,
                          113.9555902691,
                          22.532718293,
                          113.9559922455,
                          22.5322674804,
                          113.9550914856,
                          22.5308221191,
                          113.9534744637,
                          22.5295065859,
                          113.953040584,
                          22.5296044857,
                          113.9541358844,
                          22.5276220828,
                          113.9539520025,
                          22.5253484064,
                          113.9544200435,
                          22.525783756,
                          113.9551994682,
                          22.524048811,
                          113.9555606061,
                          22.5240282625,
                          113.9563056758,
                          22.5255893665,
                          113.957630476,
                          22.5262912506,
                          113.9572691066,
                          22.5265479914,
                          113.9571184359,
                          22.5293604306,
                          113.95787964,
                          22.53113583,
                          113.95701095,
                          22.53125931,
                          113.9569146398,
                          22.5302144644,
                          113.9560359831,
                          22.5295685781,
                          113.9559456982,
                          22.5294448391,
                          113.95637795,
                          22.527806,
                          113.9563337254,
                          22.5262247271,
                          113.9561139105,
                          22.5260282223,
                          113.9550685963,
                          22.5279997536,
                          113.9547031871,
                          22.5278865123,
                          113.9554360849,
                          22.5304820455,
                          113.9566024418,
                          22.5320205521,
                          113.9564168919,
                          22.5365450162,
                          113.9574451809,
                          22.5391633191,
                          113.9584488319,
                          22.5409774453,
                          113.9586159212,
                          22.5420654935,
                          113.95660003,
                          22.54249458,
                          113.95660003,
                          22.54249458,
                          113.9552419582,
                          22.5413944519,
                          113.9543259049,
                          22.5397219264,
                          113.95295965,
                          22.53703978,
                          113.9523527557,
                          22.5361812379,
                          113.95394937,
                          22.53707272,
                          113.9543234211,
                          22.5366082841,
                          113.9548942177,
                          22.5385106233,
                          113.95511943,
                          22.53972101,
                          113.9554966987,
                          22.538761057,
                          113.95578321,
                          22.54028163,
                          113.9553385355,
                          22.5405516009,
                          113.95699338,
                          22.54127126,
                          113.95846005,
                          22.54176786,
                          113.9585237812,
                          22.5413050129,
                          113.9567707441,
                          22.5404854706,
                          113.95662247,
                          22.53906394,
                          113.9560585602,
                          22.5393228404,
                          113.9556949329,
                          22.5379017242,
                          113.9551191941,
                          22.5363374447 };

            // The hole is chosen once, from the first point only, so the whole route is drawn
            // against that hole even if later points lie elsewhere.
            BeginHoleNow(a2d[0], a2d[1]);

            // Stopping at Length - 2 keeps i + 3 inside the array, so each pass draws the segment
            // from pair i/2 to the next pair; n pairs give n - 1 segments.
            for (int i = 0; i < a2d.Length - 2; i += 2)
            {
                double dj1 = a2d[i];
                double dw1 = a2d[i + 1];
                double dj2 = a2d[i + 2];
                double dw2 = a2d[i + 3];


                // With the first two pairs, j moves by (113.9545592396 - 113.9557495438) / 50 =
                // -0.000023806084 per step, and w is stepped the same way.
                int iCount = 50;
                double dLenghtJ = (dj2 - dj1) / iCount;
                double dLenghtW = (dw2 - dw1) / iCount;

                double dj = dj1;
                double dw = dw1;
                int j;
                // Steps 0 to 49 start at the segment's first point and stop one step short of its
                // end. That end point is drawn as the start of the next segment, so only the final
                // pair of the table is never drawn.
                for (j=0; j < iCount; j++)
                {
                    GpsChangeBallMain(dj, dw);

                    // While paused, this thread waits until another thread sets Done_GpsTest, and
                    // there is no sleep in that step.
                    if (mbGpsTestPause)
                    {
                        Done_GpsTest.WaitOne();
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(mSpeed);
                    }

                    // The stop flag is read after the wait, so a stop issued during a pause takes
                    // effect only once Done_GpsTest is set.
                    if (mbGpsTestStop)
                    {
                        break;
                    }

                    dj += dLenghtJ;
                    dw += dLenghtW;
                }
                // The inner break leaves only the step loop; this check carries the stop out of
                // the segment loop as well.
                if (mbGpsTestStop)
                {
                    break;
                }

            }

            mbGpsTestOk = true;
        }

        /// <summary>
        /// Runs TrackBeginSub on a new thread. TrackBeginSub also calls this again to retry after a
        /// failure.
        /// </summary>
        void TrackBegin()
        {
            System.Threading.Thread thread = new System.Threading.Thread(TrackBeginSub);
            thread.Start();
        }

        /// <summary>
        /// Starts continuous location updates. After a 1 s delay it makes sure location permission
        /// is held, caching the result in mHasPermission so later calls skip the check. It then
        /// attaches the position and error handlers and (re)starts listening. The method is async
        /// void, so callers cannot await it or observe its outcome.
        /// </summary>
        public async void TrackBeginSub()
        {
            System.Threading.Thread.Sleep(1000);

            // The listener is asked for an update at most every 0.2 s or every 0.2 of distance,
            // whichever the plugin applies first.
            var time = TimeSpan.FromSeconds(0.2);
            var distance = 0.2;
            try
            {
                if (!mHasPermission)
                { 
                    if (Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
                    {
                        // iOS goes through CheckAndRequestLocationPermission, which may show a
                        // rationale alert before prompting; other platforms use
                        // Utils.CheckPermissions.
                        Plugin.Permissions.Abstractions.PermissionStatus status =
                            await CheckAndRequestLocationPermission();
                        if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                        {
                            mHasPermission = true;
                        }
                        // On refusal it returns without listening, and mHasPermission stays false,
                        // so the next call asks again.
                        if (!mHasPermission)
                        {
                            return;
                        }
                    }
                    else
                    {
                        mHasPermission = await Utils.CheckPermissions(Plugin.Permissions.Abstractions.Permission.Location);
                     if (!mHasPermission)
                        {
                            return;
                        }
                    }
                }

                var locator = Plugin.Geolocator.CrossGeolocator.Current;

                locator.DesiredAccuracy = 0.2;
                // Removing each handler before adding it keeps exactly one subscription when this
                // method runs again after a retry, so a fix is not delivered twice.
                locator.PositionChanged -= CrossGeolocator_Current_PositionChanged;
                locator.PositionChanged += CrossGeolocator_Current_PositionChanged;
                locator.PositionError -= CrossGeolocator_Current_PositionError;
                locator.PositionError += CrossGeolocator_Current_PositionError;

                // An active listener is stopped first, so the start below begins with the settings
                // given here.
                if (locator.IsListening)
                {
                   await locator.StopListeningAsync();
                }

                // Up to 10 attempts are made. A false result retries at once, while an exception
                // waits 1 s first. After 10 failures it gives up without any notice.
                for (int i=0; i<10; i++)
                {
                    try
                    {
                        // The third argument asks the listener to include heading.
                        if (await locator.StartListeningAsync(time, distance, true, new Plugin.Geolocator.Abstractions.ListenerSettings()))
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any other failure, including in the permission step, restarts the whole setup on
                // a new thread after 1 s, with no limit on the number of retries.
                System.Threading.Thread.Sleep(1000);
                TrackBegin();
            }
        }

        /// <summary>
        /// Returns true only when location permission ends up Granted. It requests permission only
        /// if the first check did not already show Granted, and it shows no rationale dialog.
        /// </summary>
        async System.Threading.Tasks.Task<bool>  CheckLocationPerssion()
        {
            var permissions = Plugin.Permissions.CrossPermissions.Current;

            Plugin.Permissions.Abstractions.PermissionStatus status = await permissions.CheckPermissionStatusAsync<Plugin.Permissions.LocationPermission>();
            if (Plugin.Permissions.Abstractions.PermissionStatus.Granted != status)
            {
                status = await permissions.RequestPermissionAsync<Plugin.Permissions.LocationPermission>();
            }

            return status == Plugin.Permissions.Abstractions.PermissionStatus.Granted;
        }

        /// <summary>
        /// Detaches the position handler and stops listening, if the permission check passes. The
        /// error handler stays attached, and every exception is swallowed.
        /// </summary>
        public async void TrackStop()
        {
            try
            {
                if (!await Utils.CheckPermissions(Plugin.Permissions.Abstractions.Permission.Location))
                {
                    return;
                }

                var locator = Plugin.Geolocator.CrossGeolocator.Current;

                locator.DesiredAccuracy = 0.2;
                locator.PositionChanged -= CrossGeolocator_Current_PositionChanged;

                if (locator.IsListening)
                {
                    await locator.StopListeningAsync();
                }
            }
            catch(Exception e)
            {

            }
        }

        /// <summary>
        /// Raised by the geolocator listener on whatever thread it uses. Longitude is passed as j
        /// and latitude as w, the order used throughout this class.
        /// </summary>
        void CrossGeolocator_Current_PositionChanged(object sender, Plugin.Geolocator.Abstractions.PositionEventArgs e)
        {
            var position = e.Position;
            AddGps(position.Longitude, position.Latitude, position.Accuracy);
        }

        /// <summary>
        /// Producer side of the fix queue. Fixes whose accuracy value exceeds mAccuracyMax are
        /// dropped. Otherwise j, w and accuracy are appended together inside one lock, which keeps
        /// mvGps a multiple of three entries; GpsWork's stride of 3 relies on that.
        /// </summary>
        public void AddGps(double j, double w, double accuracy)
        {
            if (accuracy > mAccuracyMax)
            {
                return;
            }

            lock (somePrivateStaticObject_Gps)
            {
                mvGps.Add(j);
                mvGps.Add(w);
                mvGps.Add(accuracy);
            }
            // The signal is given outside the lock. GpsWork drains the whole list on each wake, so
            // several fixes added before it runs are handled in one pass.
            Done_Gps.Set();
        }


        /// <summary>
        /// Polling alternative to the listener. It asks for a one-shot position about every 500 ms
        /// until mbExit is set and passes accurate enough fixes straight to GpsTo, bypassing the
        /// mvGps queue. Thread.Sleep blocks whichever thread runs the continuation, and failures
        /// are ignored so the loop keeps going.
        /// </summary>
        async void WorkGpsGet()
        {
            if (!mHasPermission)
            {
                mHasPermission = await Utils.CheckPermissions(Plugin.Permissions.Abstractions.Permission.Location);
                if (!mHasPermission)
                {
                    return;
                }
            }

            var locator = Plugin.Geolocator.CrossGeolocator.Current;
            locator.DesiredAccuracy = 0.2;
            while (!mbExit)
            {
                try
                {
                    // No timeout, no cancellation token and no heading are requested.
                    var position = await locator.GetPositionAsync(null, null, false);
                    if (position.Accuracy <= mAccuracyMax)
                    {
                        GpsTo(position.Longitude, position.Latitude, position.Accuracy);
                    }

                }
                catch (Exception ex)
                {

                }
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Consumer loop for the mvGps queue filled by AddGps. To shut it down, set mbExit and then
        /// signal Done_Gps, because the flag is only read after a wake.
        /// </summary>
        void GpsWork()
        {
            while (!mbExit)
            {
                Done_Gps.WaitOne();

                if (mbExit)
                {
                    break;
                }

                int i;

                List<double> vTemp = new List<double>();

                // The queue is copied and cleared under the lock, so the slow work in GpsTo runs
                // without holding it and AddGps is not held up.
                lock (somePrivateStaticObject_Gps)
                {
                    vTemp.AddRange(mvGps);
                    mvGps.Clear();
                }

                // Each entry spans three slots in the order j, w, accuracy.
                for(i=0; i<vTemp.Count; i+=3)
                {
                    GpsTo(vTemp[i], vTemp[i + 1], vTemp[i + 2]);
                }
            }
        }

        /// <summary>
        /// Smooths a fix and, when ToolSmoothGps reports success, moves the ball and requests a
        /// redraw. Callers run on worker threads, which is why the redraw is posted to the main
        /// thread.
        /// </summary>
        void GpsTo(double j, double w, double Accuracy)
        {
            double j2;
            double w2;
            bool bSmoothed = ToolSmoothGps.SmoothGps(out j2,  out w2, j, w);
            

            // The smoothed values and the raw accuracy are stored even when smoothing reports
            // failure, so m_j and m_w always hold the last smoother output.
            m_j = j2;
            m_w = w2;
            m_Accuracy = Accuracy;
            if (!bSmoothed)
            {
                return;
            }
            string msg = "----------- gps smoth: " + m_j.ToString() + ", " + m_w.ToString() + ", "+ Accuracy.ToString() + "-----------";
            Console.WriteLine(msg);
            // Exceptions from moving the ball are caught, so the calling loop keeps running and
            // the redraw below still happens.
            try
            {
                GpsChangeBallMain(j2, w2);
            }
            catch (Exception ex)
            {

            }
            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Listener errors are received here and ignored; nothing retries from this handler.
        /// </summary>
        void CrossGeolocator_Current_PositionError(object sender, Plugin.Geolocator.Abstractions.PositionErrorEventArgs e)
        {
        }

       

        /// <summary>
        /// GetGpsN calls the async method without awaiting it, so the new thread ends at the first
        /// await and the rest runs as a continuation.
        /// </summary>
        void ToGetGpsNow()
        {
            System.Threading.Thread thread = new System.Threading.Thread(GetGpsN);
            thread.Start();
        }

        void GetGpsN()
        {
            GetGpsNowAsync();
        }

        /// <summary>
        /// Reads the last known location first, then a fresh fix, and hands each to GpsCom in that
        /// order.
        /// </summary>
        async System.Threading.Tasks.Task GetGpsNowAsync()
        {
            var locator = Plugin.Geolocator.CrossGeolocator.Current;
            locator.DesiredAccuracy = 0.2;

            var position1 = await locator.GetLastKnownLocationAsync();
            GpsCom(position1);

            var position2 = await locator.GetPositionAsync(null, null, false);
            GpsCom(position2);
        }

        void GpsCom(Plugin.Geolocator.Abstractions.Position p)
        {
        }



        /// <summary>
        /// Starts the permission request without waiting for it; iOS uses CheckPermissionAsync and
        /// other platforms Utils.CheckPermissions. It then calls GetGpsSub every 500 ms until
        /// mbExit. GetGpsSub is async void and is not awaited, so a new request starts every 500 ms
        /// whether or not the previous one has finished.
        /// </summary>
        void GetGps()
        {
            if (Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                CheckPermissionAsync();
            }
            else
            {
                Utils.CheckPermissions(Plugin.Permissions.Abstractions.Permission.Location);
            }

            while (!mbExit)
            {
                GetGpsSub();

                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// One Xamarin.Essentials location read, using the request and cts fields. A fix whose
        /// accuracy is above mAccuracyMax is skipped; otherwise it goes to GpsTo. Any exception,
        /// cancellation included, is swallowed.
        /// </summary>
        async void GetGpsSub()
        {
            try
            {
                var location = await Xamarin.Essentials.Geolocation.GetLocationAsync(request, cts.Token);
                if (location.Accuracy > mAccuracyMax)
                {
                    return;
                }

                GpsTo(location.Longitude, location.Latitude, (double)location.Accuracy);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns Granted at once when already held. Otherwise it shows an alert if the platform
        /// says a rationale should be shown, then requests permission and returns whatever status
        /// comes back, which may be a refusal.
        /// </summary>
        public async System.Threading.Tasks.Task<Plugin.Permissions.Abstractions.PermissionStatus>  CheckAndRequestLocationPermission()
        {
            Plugin.Permissions.Abstractions.PermissionStatus status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync<Plugin.Permissions.LocationPermission>();
            if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
                return status;
            }

            if (await Plugin.Permissions.CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync( Plugin.Permissions.Abstractions.Permission.Location))
            {
                await DisplayAlert("Need location", "Gunna need that location", "OK");
            }

            status = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionAsync<Plugin.Permissions.LocationPermission>();

            return status;
        }

        /// <summary>
        /// Same check, alert and request sequence as CheckAndRequestLocationPermission, but the
        /// result is discarded and all errors are swallowed; it only triggers the prompt.
        /// </summary>
        async System.Threading.Tasks.Task CheckPermissionAsync()
        {
            try
            {
                var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync<Plugin.Permissions.LocationPermission>();
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    if (await Plugin.Permissions.CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync( Plugin.Permissions.Abstractions.Permission.Location))
                    {
                        await DisplayAlert("Need location", "Gunna need that location", "OK");
                    }

                    status = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionAsync<Plugin.Permissions.LocationPermission>();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moves the ball to a fix. It returns early when following is off, while the user is
        /// dragging the ball, mid or side point, when no hole is set (mIndexHole is 0 until
        /// BeginHoleNow stores a 1-based index), or when CheckGpsAtBmp rejects the point. The
        /// conversions must run in this order, since each one reads the fields the previous one
        /// filled (xa/ya, then xb/yb, then xv/yv).
        /// </summary>
        void GpsChangeBallMain(double j, double w)
        {
            if (!mbFollowGps)
            {
                return;
            }
            if (mbIsMovingBall || mbIsMovingMid || mbIsMovingMidSide)
            {
                return;
            }

            if (mIndexHole <= 0)
            {
                return;
            }

            if (false == CheckGpsAtBmp(mWidthBmp, mHeightBmp, j, w))
            {
                return;
            }

            FromGpsToXYdistance(out m_Ball.xa, out m_Ball.ya, j, w);

            FromXYdistanceToBmpCord(ref m_Ball);
            FromBmpToViewCord(ref m_Ball);

            // Distances are taken in bitmap space from the new ball position to the hole and to
            // the back and front of the green, before MovingBallSub_GpsChange reacts to the move.
            mDistanceBall2Hole = GetDistanceHoleFromBmp(m_Ball, m_Hole);
            mDistanceBall2GreenBack = GetDistanceFromBmp(m_Ball, m_Green_B);
            mDistanceBall2GreenFront = GetDistanceFromBmp(m_Ball, m_Green_T);

            MovingBallSub_GpsChange();
        }

        /// <summary>
        /// Converts the fix to bitmap coordinates. It returns false for a bitmap with no size, for
        /// a point outside it, or for a pixel value above 252, and true otherwise.
        /// </summary>
        bool CheckGpsAtThisHole(int widthBmp, int heigthBmp, double j, double w)
        {
            if (widthBmp <= 0 || heigthBmp <= 0)
            {
                return false;
            }

            FromGpsToBmpCord(out double x, out double y, j, w);
            if (x < 0 || (int)x >= widthBmp)
            {
                return false;
            }
            if (y < 0 || (int)y >= heigthBmp)
            {
                return false;
            }

            int at = (int)(y * mWidthBmp + x);
            if (at < 0)
            {
                return true;
            }
            if (mBuf[at] > 252) //在白線以外不算
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Acts only at fairway step 3. When the ball's pixel counts as white or is off the bitmap,
        /// it calls PressNext and reports true.
        /// </summary>
        bool GpsToNextFairway(double j, double w)
        {
            if (mStepAtFairway != 3)
            {
                return false;
            }

            if (IsPointNowAtWhite())
            {
                PressNext();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects the hole whose start is nearest to the point and begins it. The index is stored
        /// 1-based, which is why GpsChangeBallMain treats 0 as no hole.
        /// </summary>
        void BeginHoleNow(double j, double w)
        {
            int iIndex = IndexHoleNow(j, w);
            mIndexHole = iIndex + 1;

            BeginOneHoleMain();
        }

        /// <summary>
        /// Only odd entries of mvFairway are checked, and i / 2 turns indexes 1, 3, 5 into hole 0,
        /// 1, 2. The distance is scaled by 1000 and by 1.0936132983377, the number of yards in a
        /// metre. Entries 6000 or more away are never chosen, and if none is closer the result is
        /// 0. A distance under 20 ends the search early. Example: entries at i = 1 and 3 give 300
        /// and 15, so 1 is returned and mIndexHole becomes 2.
        /// </summary>
        int IndexHoleNow(double j, double w)
        {

            int iIndex = 0;
            double dFirst = 6000;

            for (int i = 1; i < mvFairway.Count; i += 2)
            {
                Fairway p = mvFairway[i];

                double d = Utils.CalcGPSDistanceSub(p.m_Start.j, p.m_Start.w, j, w) * 1000 * 1.0936132983377;
                if (d < dFirst)
                {
                    iIndex = i / 2;
                    dFirst = d;
                    if (d < 20)
                    {
                        break;
                    }
                }

            }

            return iIndex;
        }

        /// <summary>
        /// Rounds the ball's bitmap coordinates, so xb 10.6 reads column 11. Any point off the
        /// bitmap counts as white.
        /// </summary>
        bool IsPointNowAtWhite()
        {
            int x = (int)Math.Round(m_Ball.xb);
            int y = (int)Math.Round(m_Ball.yb);
            if (x >= mWidthBmp || y >= mHeightBmp)
            {
                return true;
            }
            if (x < 0 || y < 0)
            {
                return true;
            }

            int at = y * mWidthBmp + x;
            if (at < 0)
            {
                return true;
            }


            if (mBuf[at] > 252) //在白線以外不算
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds which hole the point lies on, using the reduced map mBuf_0_2. j is mapped linearly
        /// from [mjMin, mjMax] onto 0 to mWidth_0_2. w is mapped inversely, so a larger w gives a
        /// smaller y. It returns -1 when the bounds are unset, when the point is within 2 pixels of
        /// an edge (which keeps the 5 by 5 window inside the map), or when the pixel is 255 or not
        /// a multiple of 5.
        /// </summary>
        int GetNowHoleIndex(double j, double w)
        {
            if (mjMax == 0 || mjMin == 0)
            {
                return -1;
            }

            int x = (int)((j - mjMin) * mWidth_0_2 / (mjMax - mjMin));
            int y = (int)((mwMax - w) * mHeight_0_2 / (mwMax - mwMin));

            if (x < 2 || y < 2 || x >= mWidth_0_2 - 2 || y >= mHeight_0_2 - 2)
            {
                return -1;
            }

            int yy, xx;

            int iCountSame = 0;


            int at = y * mWidth_0_2 + x;
            byte o_16 = mBuf_0_2[at];

            if (o_16 == 255)
            {
                //out of holes
                return -1;
            }
            if (o_16 % 5 != 0)
            {
                return -1;
            }

            // Counts, over the 25 pixels of the 5 by 5 window centred on the point (centre
            // included), how many share the centre's value.
            for (yy = y - 2; yy <= y + 2; yy++)
            {
                int a = yy * mWidth_0_2 + x - 2;

                for (xx = x - 2; xx <= x + 2; xx++)
                {
                    if (mBuf_0_2[a] == o_16)
                    {
                        iCountSame++;
                    }
                    a++;
                }
            }

            // At least 20 of the 25 must match, which rejects points near a border between holes.
            // Example: a centre value of 15 with 22 matches returns hole 3.
            if (iCountSame >= 20)
            {

                return o_16 / 5;
            }

            return -1;
        }

        /// <summary>
        /// Resets the nearby mark and the elevations. It then finds, among the marks whose mark is
        /// not "0", the closest mark to the ball, to m_Mid, and, for long holes only, to m_MidSide,
        /// and copies that mark's elevation into each point.
        /// </summary>
        void GetMarkNearBall()
        {
            m_MarkNearBall = null;
            mDistanceBallNear2Hole = 0;
            m_Ball.elevationI = 0;
            m_Mid.elevationI = 0;
            m_MidSide.elevationI = 0;
            if (mvMark.Count <= 0)
            {
                return;
            }

            // A hole counts as long when m_par is at least 5 and m_Drop_2 lies more than 10 pixels
            // down the bitmap; only then is m_MidSide given an elevation.
            bool bLong = false;
            if (m_par >= 5 && m_Drop_2.yb > 10)
            {
                bLong = true;
            }
            int index = -1;
            double x0 = m_Ball.xb;
            double y0 = m_Ball.yb;


            // Starts above any real distance. If every mark is skipped, index stays -1 and the
            // ball keeps elevation 0.
            double dFirst = 110000;
            for (int i = 0; i < mvMark.Count; i++)
            {
                Cord c = mvMark[i];

                if (c.mark == "0")
                {
                    continue; 
                }
                double dx = c.xb - x0;
                double dy = c.yb - y0;

                double d= Math.Sqrt(dx * dx + dy * dy);
                // Marks below the point (larger yb) have their distance doubled, which favours
                // marks above it. Example: a mark 10 pixels above beats one 6 pixels below,
                // because the latter weighs 12.
                if (dy > 0)
                {
                    d *= 2;
                }

                if (d < dFirst)
                {
                    dFirst = d;
                    index = i;
                }

            }

            if (index >= 0)
            {
                Cord c = mvMark[index];
                double dx = c.xb - x0;
                double dy = c.yb - y0;
                // The component test is signed, so marks to the left of or above the ball pass it
                // and only the distance check below limits them to 30 * mAtio_bmp_distance.
                if (dx < 30 * mAtio_bmp_distance && dy < 30 * mAtio_bmp_distance)
                {
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d < 30 * mAtio_bmp_distance)
                    {
                        m_MarkNearBall = c;
                        mDistanceBallNear2Hole = GetDistanceHoleFromBmp(m_MarkNearBall, m_Hole);
                    }
                }

                // The elevation is copied even when the mark is too far away to become
                // m_MarkNearBall.
                m_Ball.elevationI = c.elevationI;
            }

            int index1 = -1;
            double x1 = m_Mid.xb;
            double y1 = m_Mid.yb;


            double fDis1 = 110000;
            for (int i = 0; i < mvMark.Count; i++)
            {
                Cord c = mvMark[i];

                if (c.mark == "0")
                {
                    continue;
                }
                double dx = c.xb - x1;
                double dy = c.yb - y1;

                double d = Math.Sqrt(dx * dx + dy * dy);
                if (dy > 0)
                {
                    d *= 2;
                }

                if (d < fDis1)
                {
                    fDis1 = d;
                    index1 = i;
                }

            }

            if (index1 >= 0)
            {
                Cord c = mvMark[index1];
                m_Mid.elevationI = c.elevationI;
            }

            if (bLong)
            {
                int index2 = -1;
                double x2 = m_MidSide.xb;
                double y2 = m_MidSide.yb;


                double fDis2 = 110000;
                for (int i = 0; i < mvMark.Count; i++)
                {
                    Cord c = mvMark[i];
                    if (c.mark == "0")
                    {
                        continue;
                    }

                    double dx = c.xb - x2;
                    double dy = c.yb - y2;

                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (dy > 0)
                    {
                        d *= 2;
                    }


                    if (d < fDis2)
                    {
                        fDis2 = d;
                        index2 = i;
                    }
                }

                if (index2 >= 0)
                {
                    Cord c = mvMark[index2];
                    m_MidSide.elevationI = c.elevationI;
                }
            }

        }

        /// <summary>
        /// Dispatches on the fairway step. Steps 1 and 2 share one handler, step 0 has its own, and
        /// any other value uses the step 3 handler.
        /// </summary>
        void MovingWhiteLineN()
        {
            if (mStepAtFairway == 1 || mStepAtFairway == 2)
            {
                MovingWhiteLineN_Step_1_2();
                return;
            }
            if (mStepAtFairway == 0)
            {
                MovingWhiteLineN_Step_0(); 
                return;
            }
            MovingWhiteLineN_Step_3();
        }

        /// <summary>
        /// Moves m_Mid by the touch offset from the drag start, then rebuilds m_MidSide 60 * m_a
        /// from the ball-to-mid line. It pulls both to a hazard edge, or else shrinks them back to
        /// the fairway. After that it updates the red-line side and the nearby marks. It
        /// invalidates the canvas directly, unlike steps 0 and 3, which post to the main thread.
        /// </summary>
        void MovingWhiteLineN_Step_1_2()
        {
            float x = (float)(mPoint0.X - mPoint0Begin.X);
            float y = (float)(mPoint0.Y - mPoint0Begin.Y);

            m_Mid.xv = m_DotBeginMove.xv + x;
            m_Mid.yv = m_DotBeginMove.yv + y;

            // m_Mid is kept at least 80 * m_a above the ball on screen. Example: ball yv 900 with
            // m_a 2 gives a limit of 740, so a drag to 760 is held at 740.
            double x2 = m_Ball.yv - 80 * m_a;
            if (m_Mid.yv > x2)
            {
                m_Mid.yv = x2;
            }

            // Bitmap coordinates must be refreshed here, because the hazard search and the edge
            // search below read xb and yb.
            FromViewToBmpCord(ref m_Mid);


            double length = 60 * m_a;
            GetMidPoint(out m_MidSide.xv, out m_MidSide.yv, m_Ball.xv, m_Ball.yv, m_Mid.xv, m_Mid.yv, -length);

            FromViewToBmpCord(ref m_MidSide);

            // Only when no hazard is found along the mid-to-side line is the mid point shrunk back
            // to the fairway; SeekMidSideB runs in both cases.
            if (!SeekSandAtMid_AtWhiteLineN())
            {
                ShrinkMidSideToFairway();
            }
            SeekMidSideB();

            mbRedLineAtLeft = CheckRedLineAtLeft();

            GetMarkNearBall();

            mCanvasView.InvalidateSurface();
        }

        /// <summary>
        /// Step 0 moves m_Mid with the same upward clamp but builds no side point.
        /// </summary>
        void MovingWhiteLineN_Step_0()
        {
            float x = (float)(mPoint0.X - mPoint0Begin.X);
            float y = (float)(mPoint0.Y - mPoint0Begin.Y);

            m_Mid.xv = m_DotBeginMove.xv + x;
            m_Mid.yv = m_DotBeginMove.yv + y;

            double x2 = m_Ball.yv - 80 * m_a;
            if (m_Mid.yv > x2)
            {
                m_Mid.yv = x2;
            }

            FromViewToBmpCord(ref m_Mid);

            mbRedLineAtLeft = CheckRedLineAtLeft_Step0();

            GetMarkNearBall();

            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Step 3 moves m_Mid without the clamp and rebuilds the side point, but does no hazard or
        /// fairway correction.
        /// </summary>
        void MovingWhiteLineN_Step_3()
        {
            float x = (float)(mPoint0.X - mPoint0Begin.X);
            float y = (float)(mPoint0.Y - mPoint0Begin.Y);

            m_Mid.xv = m_DotBeginMove.xv + x;
            m_Mid.yv = m_DotBeginMove.yv + y;

            FromViewToBmpCord(ref m_Mid);


            double length = 60 * m_a;
            GetMidPoint(out m_MidSide.xv, out m_MidSide.yv, m_Ball.xv, m_Ball.yv, m_Mid.xv, m_Mid.yv, -length);

            FromViewToBmpCord(ref m_MidSide);

            GetMarkNearBall();

            mbRedLineAtLeft = CheckRedLineAtLeft();

            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Rebuilds m_MidSide 60 * m_a from the ball-to-mid line. m_MidSideB.xv is left at -1,
        /// while the -1 given to m_MidSide.xv is overwritten at once by GetMidPoint.
        /// </summary>
        void SetMidSide()
        {
            m_MidSideB.xv = -1;
            m_MidSide.xv = -1;

            double length = 60 * m_a;
            GetMidPoint(out m_MidSide.xv, out m_MidSide.yv, m_Ball.xv, m_Ball.yv, m_Mid.xv, m_Mid.yv, -length);

            FromViewToBmpCord(ref m_MidSide);

            mbShowMidSide2Ball = true;
        }

        /// <summary>
        /// Uses GetEdgeCord with value 255 between mid and ball to find a new bitmap position for
        /// m_Mid; when none is found nothing changes. The side point is then rebuilt at 50 * m_a,
        /// shorter than the 60 used elsewhere.
        /// </summary>
        void ShrinkMidSideToFairway()
        {
            int xMid = (int)Math.Round(m_Mid.xb);
            int yMid = (int)Math.Round(m_Mid.yb);
            int xBall = (int)Math.Round(m_Ball.xb);
            int yBall = (int)Math.Round(m_Ball.yb);
            int i, j;
            if (false == GetEdgeCord(out i, out j, xMid, yMid, xBall, yBall, 255))
            {
                return;
            }

            m_Mid.xb = i;
            m_Mid.yb = j;
            FromBmpToViewCord(ref m_Mid);

            double length = 50 * m_a;
            GetMidPoint(out m_MidSide.xv, out m_MidSide.yv, m_Ball.xv, m_Ball.yv, m_Mid.xv, m_Mid.yv, -length);

            FromViewToBmpCord(ref m_MidSide);
        }

        /// <summary>
        /// Stores the result in mbRedLineAtLeft as well as returning it; every step other than 0, 1
        /// and 2 gives false.
        /// </summary>
        bool CheckRedLineAtLeft()
        {
            if (mStepAtFairway == 1)
            {
                mbRedLineAtLeft = CheckRedLineAtLeft_Step1();
            }else if (mStepAtFairway == 2)
            {
                mbRedLineAtLeft = CheckRedLineAtLeft_Step2();
            }else if (mStepAtFairway == 0)
            {
                mbRedLineAtLeft = CheckRedLineAtLeft_Step0();
            }
            else
            {
                mbRedLineAtLeft = false;
            }
            return mbRedLineAtLeft;
        }

        /// <summary>
        /// True when m_MidSide lies more than 30 * mAtio_bmp_distance below the green centre.
        /// Otherwise the ball-to-mid line is extended to the hole's row, and the result is true
        /// unless that crossing is left of the hole.
        /// </summary>
        bool CheckRedLineAtLeft_Step2()
        {
           
            if (m_MidSide.yb > m_Green_C.yb + 30 * mAtio_bmp_distance)
            {
                return true;
            }
             
            double x1;
            // When ball and mid share a row the line is horizontal, so the hole's own x is used
            // and the result is true.
            if (m_Ball.yb == m_Mid.yb)
            {
                x1 = m_Hole.xb;
            }
            else
            {
                // Example: ball (100, 500), mid (120, 300), hole (150, 100) give 100 - (-20) * 400
                // / 200 = 140, which is left of 150, so false.
                x1 = m_Ball.xb - (m_Ball.xb - m_Mid.xb) * (m_Ball.yb - m_Hole.yb) / (m_Ball.yb - m_Mid.yb);
            }

            if (x1 < m_Hole.xb)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same line test as step 2 against the hole, without the green-distance check.
        /// </summary>
        bool CheckRedLineAtLeft_Step0()
        {
            double x1;
            if (m_Ball.yb == m_Mid.yb)
            {
                x1 = m_Hole.xb;
            }
            else
            {
                x1 = m_Ball.xb - (m_Ball.xb - m_Mid.xb) * (m_Ball.yb - m_Hole.yb) / (m_Ball.yb - m_Mid.yb);
            }

            if (x1 < m_Hole.xb)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same line test, but against m_Drop instead of the hole.
        /// </summary>
        bool CheckRedLineAtLeft_Step1()
        {
            double x1;
            if (m_Ball.yb == m_Mid.yb)
            {
                x1 = m_Drop.xb;
            }
            else
            {
                x1 = m_Ball.xb - (m_Ball.xb - m_Mid.xb) * (m_Ball.yb - m_Drop.yb) / (m_Ball.yb - m_Mid.yb);
            }

            if (x1 < m_Drop.xb)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks the point a touch grabs, in priority order. First the ball: not locked, nearer
        /// than mid and side, within 100 * m_a, and the touch no more than 20 * m_a above it. Then
        /// the side point: nearest and within 100 * m_a. Then mid: within 100 * m_a, or within 300
        /// * m_a when GetDot2LineDistance for mid, ball and touch is under 80 * m_a. The chosen
        /// point's position is copied into m_DotBeginMove.
        /// </summary>
        bool CheckMidMove()
        {
            double maxDistance = 100 * m_a;

            double maxDistanceToLine = 100 * m_a;


            double d, dd, e, ee;

            double y0 = mPoint0.Y;
            double x0 = mPoint0.X;

            double x = m_Mid.xv - x0;
            double y = m_Mid.yv - y0;
            d = Math.Sqrt(x * x + y * y);

            double yy = m_Mid.yv;

            double x2 = m_MidSide.xv - x0;
            double y2 = m_MidSide.yv - y0;
            dd = Math.Sqrt(x2 * x2 + y2 * y2);
            double yy2 = m_MidSide.yv;

            double x3 = m_Ball.xv - x0;
            double y3 = m_Ball.yv - y0;
            e = Math.Sqrt(x3 * x3 + y3 * y3);
            ee = m_Ball.yv;


            // Example with m_a 1: e 40, d 90, dd 120, ball yv 500 and touch y 490 selects the
            // ball, since 490 > 480.
            if ((!mbLockBallPos) && e < d && e < dd && e < maxDistanceToLine && y0 > ee - 20 * m_a)
            {
                mbIsMovingBall = true;
                m_DotBeginMove.xb = m_Ball.xb;
                m_DotBeginMove.yb = m_Ball.yb;

                m_DotBeginMove.xv = m_Ball.xv;
                m_DotBeginMove.yv = m_Ball.yv;

                return true;
            }

            if (dd < e && dd < d && dd < maxDistance)
            {
                mbIsMovingMidSide = true;
                mbShowMidSide2Ball = false;
                m_DotBeginMove.xb = m_MidSide.xb;
                m_DotBeginMove.yb = m_MidSide.yb;

                m_DotBeginMove.xv = m_MidSide.xv;
                m_DotBeginMove.yv = m_MidSide.yv;

                return true;
            }

           
            if (d < maxDistance)
            {
                mbIsMovingMid = true;
                mbShowMidSide2Ball = true;
                m_DotBeginMove.xb = m_Mid.xb;
                m_DotBeginMove.yb = m_Mid.yb;

                m_DotBeginMove.xv = m_Mid.xv;
                m_DotBeginMove.yv = m_Mid.yv;

                return true;
            }
            

            if (d < maxDistance*3 && Utils.GetDot2LineDistance(m_Mid.xv, m_Mid.yv, m_Ball.xv, m_Ball.yv, x0, y0) < 80 * m_a)
            {

                mbIsMovingMid = true;
                mbShowMidSide2Ball = true;
                m_DotBeginMove.xb = m_Mid.xb;
                m_DotBeginMove.yb = m_Mid.yb;

                m_DotBeginMove.xv = m_Mid.xv;
                m_DotBeginMove.yv = m_Mid.yv;

                return true;
            }

            

            return false;
        }

        /// <summary>
        /// Moves m_MidSide by the touch offset and converts it inline, first view to bitmap through
        /// mRectBmp and the view ratios, then bitmap to distance space relative to m_C.
        /// </summary>
        void MovingMidSide()
        {
            float x = (float)(mPoint0.X - mPoint0Begin.X);
            float y = (float)(mPoint0.Y - mPoint0Begin.Y);

            m_MidSide.xv = m_DotBeginMove.xv + x;
            m_MidSide.yv = m_DotBeginMove.yv + y;

            m_MidSide.xb = (m_MidSide.xv - mRectBmp.Left) / mRectAtioX_view_bmp;
            m_MidSide.yb = (m_MidSide.yv - mRectBmp.Top) / mRectAtioY_view_bmp;

            // The y axis is flipped. Example: ratio 2 with m_C at bitmap (200, 200) and xa 0 turns
            // bitmap (220, 180) into xa 10 and ya = m_C.ya + 10.
            m_MidSide.xa = (m_MidSide.xb - m_C.xb) / mAtio_bmp_distance + m_C.xa;
            m_MidSide.ya = m_C.ya - (m_MidSide.yb - m_C.yb) / mAtio_bmp_distance;

            Device.BeginInvokeOnMainThread(() =>
            {
                mCanvasView.InvalidateSurface();
            });
        }

        /// <summary>
        /// Returns true when a hazard pixel lies on the line between m_MidSide and m_Mid and that
        /// hit lies above the ball. In that case m_Mid moves to where the hazard ends toward the
        /// ball, and m_MidSide to where it ends upward, not past m_Green_B's row. Both points must
        /// be inside the bitmap.
        /// </summary>
        bool SeekSandAtMid_AtWhiteLineN()
        {
            //如果mid与midside间有沙坑、水或虫洞，将mid与midside移到其边缘
            byte rColor = 0;
            bool bSand = false;
            int xRet, yRet, i;
            int x0, x1, y0, y1;
            //起点

            int x = (int)m_Mid.xb;
            int y = (int)m_Mid.yb;
            y0 = (int)m_Mid.yb;
            x0 = (int)m_Mid.xb;
            if (x0 < 0 || x0 >= mWidthBmp)
            {
                return false;
            }
            if (y0 < 0 || y0 >= mHeightBmp)
            {
                return false;
            }

            //终点
            y1 = (int)m_MidSide.yb;
            x1 = (int)m_MidSide.xb;
            if (x1 < 0 || x1 >= mWidthBmp)
            {
                return false;
            }
            if (y1 < 0 || y1 >= mHeightBmp)
            {
                return false;
            }


            int yy, xx;

            // Change in x per bitmap row along the side-to-mid line. Example: mid (100, 300) and
            // side (130, 240) give -0.5, so row 260 reads x 120.
            double dLikeX = ((double)x1 - (double)x0) / ((double)y1 - (double)y0);

            // Rows run from the side point down to the mid point. When the side point lies below
            // the mid point the loop does not run and the result is false.
            for (yy = y1; yy <= y0; yy++)
            {
                xx = (int)(x0 + dLikeX * (yy - y0));
                i = yy * mWidthBmp + xx;

                byte c = mBuf[i];

                bool bFind = false;

                if (c == 100)//worm hole
                {
                    bFind = true;
                }
                else if (c == 240)//sand
                {
                    bFind = true;
                }
                else if (c == 120) // water
                {
                    bFind = true;
                }

                if (!bFind)
                {
                    continue;
                }

                x = xx;
                y = yy;
                rColor = c;

                bSand = true;
                break;

             
            }

            if (!bSand)
            {
                return false;
            }

            double dy0 = y;
            double dx0 = x;

            double dx1 = m_Ball.xb;
            double dy1 = m_Ball.yb;

            // A hit at or below the ball's row leaves both points unchanged and reports false.
            if (dy0 >= dy1)
            {
                return false;
            }

            double dLikeX2 = (dx1 - dx0) / (dy1 - dy0);
            int i5;
            int s5;
            i5 = (int)dy0;
            // Walks from the hit toward the ball's row along the hit-to-ball line; the first pixel
            // that differs from the hazard becomes the new m_Mid.
            for (; i5 <= (int)dy1; i5++)
            {
                xx = (int)(dx0 + dLikeX2 * (i5 - dy0));
                s5 = i5 * mWidthBmp + xx;

                if (mBuf[s5] == rColor)
                {
                    continue;
                }

                m_Mid.xb = xx;
                m_Mid.yb = i5;
                FromBmpToViewCord(ref m_Mid);
                break;
            }

            int iYbegin1 = (int)m_Green_B.yb;
            i5 = (int)dy0;
            // Walks upward from the hit along the same line; the first pixel that differs from the
            // hazard becomes the new m_MidSide. If none differs, the side point stays where it
            // was, but true is still returned.
            for (; i5 >= iYbegin1; i5--)
            {
                xx = (int)(dx0 + dLikeX2 * (i5 - dy0));
                s5 = i5 * mWidthBmp + xx;

                if (mBuf[s5] == rColor)
                {
                    continue;
                }

                m_MidSide.xb = xx;
                m_MidSide.yb = i5;
                FromBmpToViewCord(ref m_MidSide);
                break;
            }


            return true;
        }
    }
}
