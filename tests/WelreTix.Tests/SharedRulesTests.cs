/*
 * Checks shared helpers against fixed inputs: GPS smoothing in ToolSmoothGps, archive extraction
 * in ZipArchiveHelper, HttpWeb.HttpGet on a refused connection, Utils.IsNumber, and MyTool's local
 * write and read. Each test builds its own temporary folder, file or loopback port, so tests share
 * no files. Only the smoothing test relies on shared state, which is why the class sits in the App
 * collection, whose tests xUnit runs one at a time.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WelreTix.Tests
{
    // The rules the shared code's jobs rest on: GPS smoothing, unzip, HttpGet's failure path, the file round trip.
    // In the App collection because the app's GPS tests share ToolSmoothGps's state.
    [Collection("App")]
    public class SharedRulesTests
    {
        /// <summary>
        /// Multiplies CalcGPSDistanceSub's result by 1000 to give metres, treating that result as
        /// kilometres.
        /// </summary>
        static double Meters(double j1, double w1, double j2, double w2) => Utils.CalcGPSDistanceSub(j1, w1, j2, w2) * 1000;

        [Fact]
        public void Smoothing_StartsAtAFarFix_MovesHalfWay_IgnoresJitter()
        {
            double j0 = 10.0, w0 = 10.0;            // far from every other test's fixes: starts afresh
            Assert.True(ToolSmoothGps.SmoothGps(out double j, out double w, j0, w0));
            Assert.Equal((j0, w0), (j, w));

            double j1 = j0 + 0.0001;                // about 11 m east: half way, about 5.5 m
            Assert.True(ToolSmoothGps.SmoothGps(out j, out w, j1, w0));
            // Half of the 0.0001 step is 0.00005, checked to 9 decimal places, and w stays at w0
            // because only j changed.
            Assert.Equal(j0 + 0.00005, j, 9);
            Assert.Equal(w0, w, 9);

            double jBefore = j;                     // a fix 0.5 m away moves the point 0.25 m: not ready
            Assert.False(ToolSmoothGps.SmoothGps(out j, out w, jBefore + 0.0000045, w0));
            // The point should move by only part of the 0.5 m step, so the distance from jBefore
            // must fall between 0.1 and 0.5 m.
            Assert.InRange(Meters(jBefore, w0, j, w), 0.1, 0.5);

            Assert.True(ToolSmoothGps.SmoothGps(out j, out w, j0 + 0.01, w0));   // 1 km jump: at the fix
            Assert.Equal(j0 + 0.01, j, 9);
        }

        [Fact]
        public void UnZip_ExtractsIntoNewFolder_ReplacesOldFiles_ThrowsOnBadArchive()
        {
            // A GUID-named folder keeps runs from colliding, and the finally block deletes
            // everything under it.
            string dir = Path.Combine(Path.GetTempPath(), "h6unzip" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string zip = Path.Combine(dir, "c.zip");
                using (ZipArchive a = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    // Each entry's writer is disposed inside its own using block, so the entry is
                    // flushed and closed before the archive is disposed.
                    using (var s = new StreamWriter(a.CreateEntry("1_5.t").Open())) { s.Write("new"); }
                    using (var s = new StreamWriter(a.CreateEntry("000.j").Open())) { s.Write("cover"); }
                }
                string target = Path.Combine(dir, "10001");
                ZipArchiveHelper.UnZip(zip, target);
                Assert.Equal("cover", File.ReadAllText(Path.Combine(target, "000.j")));

                // A longer old text shows that UnZip replaces the whole file; any leftover bytes
                // would make the result longer than "new".
                File.WriteAllText(Path.Combine(target, "1_5.t"), "old and longer");
                ZipArchiveHelper.UnZip(zip, target);
                Assert.Equal("new", File.ReadAllText(Path.Combine(target, "1_5.t")));

                string bad = Path.Combine(dir, "bad.zip");
                File.WriteAllText(bad, "not a zip");
                // ThrowsAny accepts any exception type, so the test requires only that a non-zip
                // input fails, not how it fails.
                Assert.ThrowsAny<Exception>(() => ZipArchiveHelper.UnZip(bad, target));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HttpGet_RefusedConnection_GivesEmptyText()
        {
            // Port 0 lets the system pick a free port, and once the listener stops, requests to
            // that port are refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();                        // the port is closed now

            // HttpGet must return an empty string rather than throw when the connection fails.
            Assert.Equal("", HttpWeb.HttpGet("http://127.0.0.1:" + port + "/apkN/briratec.htm"));
        }

        [Fact]
        public void IsNumber_OnlyPlainIronNumbers()
        {
            Assert.True(Utils.IsNumber("7") && Utils.IsNumber("10"));
            Assert.False(Utils.IsNumber("P46-48°") || Utils.IsNumber("62°") || Utils.IsNumber(""));
        }

        [Fact]
        public void FileRoundTrip_WritesReadsOverwrites_MissingFileIsEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), "h6file" + Guid.NewGuid().ToString("N") + ".b");
            // Reading before any write checks that a missing file yields empty text.
            Assert.Equal("", MyTool.LocalReadData(path));
            try
            {
                MyTool.LocalWriteData("10001,示例球场,广东", path);
                Assert.Equal("10001,示例球场,广东", MyTool.LocalReadData(path));

                MyTool.LocalWriteData("", path);    // clears a version file (PageCanvasHelper)
                Assert.Equal("", MyTool.LocalReadData(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
