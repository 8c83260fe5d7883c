// Stands in for the app's backend: the plain-text/file paths of mIpUrl_a and the JSON api/ paths of mIpUrl, on one port.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Server
{
    /// <summary>
    /// Answers the app's requests from files under data/ and from an in-memory AccountStore. Lists
    /// and packages carry a version made from the newest write time of their file or folder. A list
    /// request whose v equals that version gets the short unchanged reply instead of the data.
    /// Every api reply is JSON with returncode, returnmsg and data. Login sets a session cookie,
    /// and most api paths answer returncode 403 without a known session. A course package is zipped
    /// from data/courses/&lt;uid&gt; on each request, and the uid is recorded on the account, which
    /// WelreTixCourseV2 then lists as used.
    /// </summary>
    public record CodeBody(string mobile);
    public record LoginBody(string account, string validate_code, int login_type);
    public record LogoutBody(string Uid);
    public record ActiveCodeBody(string code);

    public static class ServerApp
    {
        // The short reply to a request that already has the current list: the app keeps its cache.
        const string Unchanged = "ok";
        const string CourseListHeader = "uid,name,j,w,area,mark,province,country";

        static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
        };

        /// <summary>
        /// Builds the server on the data/ folder of this project.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            string projectDir = typeof(ServerApp).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "ServerProjectDir").Value;
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = projectDir });
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.AddSingleton<AccountStore>();
            var app = builder.Build();
            string data = Path.Combine(projectDir, "data");
            var store = app.Services.GetRequiredService<AccountStore>();
            MapFiles(app, data);
            MapApi(app, data, store);
            return app;
        }

        /// <summary>
        /// A version number of a file or folder: its newest write time, so a changed file gives a new one.
        /// </summary>
        static string Version(string path)
        {
            var files = Directory.Exists(path) ? Directory.GetFiles(path) : File.Exists(path) ? new[] { path } : new string[0];
            return files.Length == 0 ? "" : files.Max(f => File.GetLastWriteTimeUtc(f)).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        // Rows of a csv file after its header.
        static List<string[]> Rows(string file)
        {
            return File.ReadAllLines(file).Skip(1).Where(l => l.Trim() != "").Select(l => l.Trim().Split(',')).ToList();
        }

        static void MapFiles(WebApplication app, string data)
        {
            string courses = Path.Combine(data, "courses.csv");
            string poles = Path.Combine(data, "poles.csv");

            app.MapGet("/apkN/briratec.htm", () => Results.Text(File.ReadAllText(Path.Combine(data, "apkN", "briratec.htm")).Trim()));
            app.MapGet("/apkN/briratec.apk", () => Results.File(File.ReadAllBytes(Path.Combine(data, "apkN", "briratec.apk")), "application/vnd.android.package-archive"));

            // province#VER#name#name...: the provinces of the course list, in the order they first appear.
            app.MapGet("/c202204/getProvinceList.aspx", (string v) =>
            {
                string ver = Version(courses);
                if (v == ver)
                {
                    return Results.Text(Unchanged);
                }
                var names = Rows(courses).Where(r => r.Length >= 7).Select(r => r[6]).Distinct();
                return Results.Text("province#" + ver + "#" + string.Join("#", names));
            });

            // The header record, the version record, then the courses, grouped by province and area.
            app.MapGet("/c202204/getCourtList.aspx", (string v) =>
            {
                string ver = Version(courses);
                if (v == ver)
                {
                    return Results.Text(Unchanged);
                }
                var rows = Rows(courses).Where(r => r.Length >= 7).GroupBy(r => r[6] + "," + r[4]).SelectMany(g => g);
                var records = new List<string> { CourseListHeader, "ver," + ver + ",,,,,," };
                records.AddRange(rows.Select(r => string.Join(",", r)));
                return Results.Text(string.Join("#", records));
            });

            app.MapGet("/c/getPoleButtonVer.aspx", () => Results.Text(Version(poles)));
            // The header line comes first: the app skips the first record.
            app.MapGet("/c/getPoleButton.aspx", () =>
                Results.Text(string.Join("#", File.ReadAllLines(poles).Select(l => l.Trim()).Where(l => l != ""))));
        }

        static IResult Reply(int code, string msg, object data, int status = 200)
        {
            return Results.Json(new { returncode = code, returnmsg = msg, data }, Json, statusCode: status);
        }

        static IResult TokenExpired(int status = 200)
        {
            return Reply(403, "请求TOKEN失效或过期", null, status);
        }

        static void MapApi(WebApplication app, string data, AccountStore store)
        {
            string pinsDir = Path.Combine(data, "pins");
            Func<HttpContext, Account> user = ctx => store.BySession(ctx.Request.Cookies["session"]);
            Func<string, string> package = uid =>
                uid != null && uid.All(char.IsDigit) ? Version(Path.Combine(data, "courses", uid)) : "";

            app.MapPost("/api/MobileVerificationCode", ([FromBody] CodeBody body) =>
            {
                if (string.IsNullOrEmpty(body.mobile))
                {
                    return Reply(-1, "手机号不能为空", null);
                }
                store.SendCode(body.mobile);
                return Reply(0, "验证码已发送", null);
            });

            app.MapPost("/api/AccountLogin", (HttpContext ctx, [FromBody] LoginBody body) =>
            {
                if (body.login_type != 0)
                {
                    return Reply(10003, "不支持的登录方式", null);
                }
                string session = store.Login(body.account, body.validate_code, out Account account);
                if (session == null)
                {
                    return Reply(10002, "验证码错误", null);
                }
                ctx.Response.Cookies.Append("session", session);
                return Reply(0, "登录成功", new { uid = account.Uid, validitydate = account.ValidityDate });
            });

            app.MapPost("/api/Logout", ([FromBody] LogoutBody body) =>
                store.Logout(body.Uid) ? Reply(0, "已退出", new { code = "200" }) : Reply(-1, "账号不存在", new { code = "404" }));

            app.MapGet("/api/BRIRATECNotice", (HttpContext ctx) =>
            {
                if (user(ctx) == null)
                {
                    return TokenExpired();
                }
                return Reply(0, "", JsonDocument.Parse(File.ReadAllText(Path.Combine(data, "notices.json"))).RootElement);
            });

            app.MapGet("/api/CoursePkgVer", (HttpContext ctx, string uid) =>
            {
                if (user(ctx) == null)
                {
                    return TokenExpired();
                }
                string ver = package(uid);
                return ver == "" ? Reply(-1, "该球场无数据", null) : Reply(0, "", ver);
            });

            // The course's folder zipped flat, made on request.
            app.MapGet("/api/CourseResourcePkgV2", (HttpContext ctx, string uid) =>
            {
                Account account = user(ctx);
                if (account == null)
                {
                    return TokenExpired(403);
                }
                if (package(uid) == "")
                {
                    return Reply(-1, "该球场无数据", null, 404);
                }
                var zip = new MemoryStream();
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(Path.Combine(data, "courses", uid)))
                    {
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                }
                lock (account)
                {
                    if (!account.Courses.Contains(uid))
                    {
                        account.Courses.Add(uid);
                    }
                }
                return Results.File(zip.ToArray(), "application/zip", uid + ".zip");
            });

            // Today's pin positions: data/pins/<uid>.csv, rows hole,X,Y in yards from the green centre.
            Func<string, string> pinsFile = uid =>
                uid != null && uid.All(char.IsDigit) ? Path.Combine(pinsDir, uid + ".csv") : "";
            app.MapGet("/api/BRIRATECHoleVersion", (HttpContext ctx, string uid) =>
            {
                if (user(ctx) == null)
                {
                    return TokenExpired();
                }
                string ver = Version(pinsFile(uid));
                return ver == "" ? Reply(-1, "无旗杆位置", null) : Reply(0, "", DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "01." + ver);
            });

            app.MapGet("/api/BRIRATECHoleXY", (HttpContext ctx, string uid) =>
            {
                if (user(ctx) == null)
                {
                    return TokenExpired();
                }
                string file = pinsFile(uid);
                if (!File.Exists(file))
                {
                    return Reply(-1, "无旗杆位置", null);
                }
                string version = DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "01";
                var pins = Rows(file).OrderBy(r => int.Parse(r[0]))
                    .Select(r => new { version, X = double.Parse(r[1], CultureInfo.InvariantCulture), Y = double.Parse(r[2], CultureInfo.InvariantCulture) });
                return Reply(0, "", pins);
            });

            app.MapGet("/api/WelreTixCourseV2", (HttpContext ctx) =>
            {
                Account account = user(ctx);
                if (account == null)
                {
                    return TokenExpired();
                }
                lock (account)
                {
                    return Reply(0, "", new { limit = 0, used = account.Courses.ToList(), vip = new string[0], used_vip = new string[0] });
                }
            });

            // The app ignores the reply; nothing reads the log.
            app.MapPost("/api/BRIRATECActionLog", (HttpContext ctx) => user(ctx) == null ? TokenExpired() : Reply(0, "", null));

            // The scanned code: its last 64 characters, the referrer's phone at [49, 60).
            app.MapPost("/api/BRIRATECActiveCode", (HttpContext ctx, [FromBody] ActiveCodeBody body) =>
            {
                Account account = user(ctx);
                if (account == null)
                {
                    return TokenExpired();
                }
                string code = body.code ?? "";
                string referrer = code.Length >= 64 ? code.Substring(code.Length - 64 + 49, 11) : "";
                if (referrer.Length != 11 || !referrer.All(char.IsDigit))
                {
                    return Reply(-1, "推荐码无效", null);
                }
                if (!store.BindReferrer(account, referrer))
                {
                    return Reply(10005, "已绑定推荐人", null);
                }
                return Reply(0, "绑定成功", new { referrer });
            });
        }
    }
}
