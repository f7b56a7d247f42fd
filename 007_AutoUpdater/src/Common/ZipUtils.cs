/*
 * Extracts update archives over existing files and computes file MD5 hashes for checking
 * downloads.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;

namespace AutoUpdater.Common
{
    public static class ZipUtils
    {
        /// <summary>Unzips into the folder, replacing the files there; false when it fails.</summary>
        public static bool UnZip(string zipPath, string destDir)
        {
            // Any exception is logged and gives false; files already extracted before the failure
            // stay in place.
            try
            {
                destDir = destDir.Replace('\\', Path.DirectorySeparatorChar);
                using (ZipArchive archive = ZipFile.OpenRead(zipPath))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // Backslashes in entry names become forward slashes, so Path.Combine
                        // yields nested folders rather than one file name containing backslashes.
                        string target = Path.Combine(destDir, entry.FullName.Replace('\\', '/'));
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // An entry with an empty Name is a directory entry, so only its folder is
                        // created.
                        if (entry.Name.Length > 0)
                        {
                            entry.ExtractToFile(target, true);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtils.WriteLog(LogType.Error, "解压失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>MD5 of the file's bytes as lower-case hex.</summary>
        public static string GetFileMd5Hash(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                // "x2" writes two lower-case hex digits per byte, so the 16-byte MD5 becomes a
                // 32-character string.
                return string.Concat(md5.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }
    }
}
