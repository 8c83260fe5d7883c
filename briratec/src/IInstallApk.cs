/*
 * Declares platform hooks for version name, gallery path, APK install, file open, app exit.
 */
namespace WelreTix
{
    public interface IInstallApk
	{
		string GetVersionName();//版本名称
		string GetPath();//获取图库目录
		bool InstallApk(string apkPath);//安装apk
		bool OpenFile(string path);//打开本地文件
        void CloseApp();
    }

}
