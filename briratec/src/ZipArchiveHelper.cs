using System.IO;
using System.IO.Compression;

namespace WelreTix
{
    public static class ZipArchiveHelper
    {
        /// <summary>
        /// Extracts every entry of zipFile into targetDirectory (created when missing), replacing
        /// files of the same name. A bad archive throws, so the caller does not record the
        /// version of a course that was not extracted.
        /// </summary>
        public static void UnZip(string zipFile, string targetDirectory)
        {
            Directory.CreateDirectory(targetDirectory);
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(targetDirectory, entry.FullName);
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(path);   // a folder entry
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
