/*
 * Static helpers used across the app: two toast wrappers that create a dialog and start showing a
 * message, a handset-number check, and whole-file read, overwrite and append routines. The text
 * routines encode and decode with Encoding.Default, so LocalReadData decodes with the same
 * encoding that LocalWriteData and AppendText use to write. A missing file is reported as "" or
 * null rather than by an exception.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace WelreTix
{
    public class MyTool : ContentPage
    {
        public static void ToastShort(String str)
        {
            DlgToast dlg_toast = new DlgToast();
            dlg_toast.BeginShow(str);
        }
        public static void ToastLong(String str)
        {
            DlgToastLong dlg_toast = new DlgToastLong();
            dlg_toast.BeginShow(str);
        }

        /// <summary>
        /// Accepts exactly 11 digits that start with 1 followed by a digit from 3 to 9.
        /// "13000000000" passes, while "12000000000" and the 10-digit "1300000000" fail; null
        /// returns false instead of throwing.
        /// </summary>
        public static bool IsHandset(string str_handset)
        {
            if (str_handset != null)
            {
                return Regex.IsMatch(str_handset, @"^1[3456789]\d{9}$");
            }
            else
            {
                return false;
            }
        }

        public static string LocalReadData(string namePath)
        {
            if (!File.Exists(namePath))
            {
                return "";
            }
            FileStream fs = new FileStream(namePath, FileMode.Open);
            int len = (int)fs.Length;
            Byte[] tmpData = new Byte[len];
            fs.Read(tmpData, 0, len);

            fs.Dispose();
            fs.Close(); //关闭文件

            return Encoding.Default.GetString(tmpData);
        }
        /// <summary>
        /// Returns null both when the file is missing and when nothing is read, so an empty file
        /// also yields null.
        /// </summary>
        public static byte[] LocalReadBytes(string namePath)
        {
            if (!File.Exists(namePath))
            {
                return null;
            }
            FileStream fs = new FileStream(namePath, FileMode.Open);
            int len = (int)fs.Length;
            Byte[] tmpData = new Byte[len];
            int readLen = fs.Read(tmpData, 0, len);

            fs.Dispose();
            fs.Close(); //关闭文件

            if (readLen > 0) return tmpData;
            else return null;
        }
        /// <summary>
        /// FileMode.Create replaces any existing file, so earlier content is lost; LocalWriteBytes
        /// does the same.
        /// </summary>
        public static void LocalWriteData(String str, string namePath)
        {
            FileStream fs = new FileStream(namePath, FileMode.Create);
            Byte[] data = Encoding.Default.GetBytes(str);
            fs.Write(data, 0, data.Length);
            fs.Flush(); //清空缓冲区、关闭流

            fs.Dispose();
            fs.Close();
        }
        public static void LocalWriteBytes(Byte[] buf, String namePath)
        {
            FileStream fs = new FileStream(namePath, FileMode.Create);
            fs.Write(buf, 0, buf.Length);
            fs.Flush();

            fs.Dispose();
            fs.Close();
        }
        /// <summary>
        /// Appends the text plus a \r\n line ending, creating the file if it does not exist.
        /// </summary>
        public static void AppendText(String str, String namePath)
        {
            FileStream aFile = new FileStream(namePath, FileMode.Append);
            Byte[] data = Encoding.Default.GetBytes(str + "\r\n");
            aFile.Write(data, 0, data.Length);
            aFile.Flush();

            aFile.Dispose();
            aFile.Close();
        }
    }
}
