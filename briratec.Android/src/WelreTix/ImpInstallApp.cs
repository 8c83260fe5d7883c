/*
 * Implements the IInstallApk service, registered with the Xamarin.Forms DependencyService by the
 * assembly attribute below. It reads the app's version name, hands an APK file to the system
 * package installer, opens a file through a chooser, ends the app's own process and builds a
 * download folder path. Each method stands alone: none of them keeps state, and InstallApk and
 * OpenFile take an explicit path rather than calling GetPath. Launch failures are caught and
 * reported as false, never thrown.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using AndroidX.Core.Content;
using briratec;
using System;
using System.IO;
using FileProvider = AndroidX.Core.Content.FileProvider;

[assembly: Xamarin.Forms.Dependency(typeof(WelreTix.ImpInstallApp))]

namespace WelreTix
{
    public class ImpInstallApp : IInstallApk
    {
        /// <summary>
        /// 获取本版版本号
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public string GetVersionName()
        {
            // Forms.Context is obsolete, which is why the method carries [Obsolete]; it must be an
            // Activity here, and flags 0 asks for the plain PackageInfo of this app.
            Activity activity = (Xamarin.Forms.Forms.Context as Activity);
            return activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
        }
        /// <summary>
        /// 覆盖安装Apk
        /// </summary>
        /// <param name="apkPath"></param>
        /// <returns></returns>
        public bool InstallApk(string apkPath)
        {
            try
            {
                // ActionView combined with the APK MIME type set below is what routes the intent
                // to the system package installer.
                Intent intent = new Intent(Intent.ActionView);
                Android.Net.Uri uri;//定义Uri
                Java.IO.File file = new Java.IO.File(apkPath);//创建文件
                string type = "application/vnd.android.package-archive";
                Context context = Android.App.Application.Context;
                if ((int)Build.VERSION.SdkInt < 24)
                {
                    // NewTask is required because the activity is started from the application
                    // context, not from an Activity.
                    intent.SetFlags(ActivityFlags.NewTask);
                    uri = Android.Net.Uri.FromFile(file);//获取文件的Uri
                }
                else
                {
                    intent.SetFlags(ActivityFlags.NewTask);
                    intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    intent.AddFlags(ActivityFlags.GrantWriteUriPermission);
                    // The authority must match a FileProvider declared in the manifest, and the
                    // file must lie under one of its configured paths; otherwise this throws and
                    // the method returns false.
                    uri = FileProvider.GetUriForFile(context, context.PackageName + ".fileprovider", file);
                }
                intent.SetDataAndType(uri, type);
                // True only means the installer was launched, not that the install finished.
                context.StartActivity(intent);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 不弹出覆盖安装Apk,需要用户手动点击安装
        /// </summary>
        /// <param name="path">apk文件路径</param>
        /// <returns></returns>
        public bool OpenFile(string path)
        {
            var context = Android.App.Application.Context;

            try
            {
                // A missing file returns false through the final return, without an exception.
                if (System.IO.File.Exists(path))
                {
                    Java.IO.File file = new Java.IO.File(path);
                    var authority = context.PackageName + ".fileprovider";

                    // Unlike InstallApk there is no SDK-level check and no MIME type, so the
                    // handler is resolved from the content URI alone.
                    Android.Net.Uri fileUri = FileProvider.GetUriForFile(context, authority, file);

                    Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView);


                    intent.SetData(fileUri);
                    intent.AddFlags(Android.Content.ActivityFlags.GrantReadUriPermission);
                    intent.AddFlags(Android.Content.ActivityFlags.GrantWriteUriPermission);

                    // NewTask goes on the chooser because the chooser is the intent actually
                    // started from the application context.
                    var createorIntent = Android.Content.Intent.CreateChooser(intent, "打开文件");
                    createorIntent.SetFlags(Android.Content.ActivityFlags.NewTask);
                    context.StartActivity(createorIntent);

                    return true;
                }
            }
            catch (Exception) { return false; }

            return false;
        }
        /// <summary>
        /// 更新版本号后强制退出App,防止程序没有关闭的情况下，打开apk未能成功覆盖安装
        /// </summary>
        public void CloseApp()
        {
            // Kills the process at once, so no lifecycle callbacks or pending work run after it.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
        /// <summary>
        /// 是否可以打开安装客户端软件
        /// </summary>
        /// <returns></returns>
        public bool CanOpenClient(string path)
        {
            // Returns false for every path; the argument is not read.
            return false;
        }
        /// <summary>
        /// 获取APK文件路径
        /// </summary>
        /// <returns></returns>
        public string GetPath()
        {
            string dirType = Android.OS.Environment.DirectoryDownloads;
            // The directory is app-specific external storage under Downloads, plus "apkdown"; this
            // only builds the path and does not create the folder.
            return Path.Combine(Android.App.Application.Context.GetExternalFilesDir(dirType).AbsolutePath, "apkdown");
        }
    }
}
