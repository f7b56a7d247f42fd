using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// The updater's operations (007): the check against the newest release and the download of
    /// its zip, built from the release's files. Replies to the updater carry status 1 for success.
    /// </summary>
    public partial class FenneVexServer
    {
        /// <summary>The newest release when it is newer than the posted versionCode, else empty data.</summary>
        [Route("/api/update/check", Anonymous = true)]
        private object CheckUpdate(Dictionary<string, string> p)
        {
            string versionCode = Param(p, "versionCode");
            JObject data = null;
            lock (Sync)
            {
                Table("updateChecks").Add(new JObject { ["versionCode"] = versionCode, ["addtime"] = Now() });
                JObject release = Table("updateReleases").Cast<JObject>().OrderByDescending(r => VersionOf((string)r["versionCode"])).FirstOrDefault();
                if (release != null && VersionOf((string)release["versionCode"]) > VersionOf(versionCode))
                {
                    byte[] zip = UpdateZip(release);
                    if (release["file_md5"] == null)
                    {
                        release["file_size"] = zip.Length.ToString();
                        release["file_md5"] = string.Concat(MD5.Create().ComputeHash(zip).Select(b => b.ToString("x2")));
                    }
                    data = new JObject
                    {
                        ["versionCode"] = release["versionCode"],
                        ["updatecate"] = release["updatecate"],
                        ["desc"] = release["desc"],
                        ["file_size"] = release["file_size"],
                        ["file_md5"] = release["file_md5"],
                        ["downurl"] = string.Format("http://127.0.0.1:{0}/api/update/download?versionCode={1}", Port, release["versionCode"])
                    };
                }
            }
            JObject reply = new JObject { ["status"] = 1, ["info"] = "SUCCESS", ["data"] = data };
            return new RawReply { ContentType = "application/json; charset=utf-8", Body = Encoding.UTF8.GetBytes(reply.ToString()) };
        }

        /// <summary>The release's zip; counts the downloads.</summary>
        [Route("/api/update/download", Anonymous = true)]
        private object DownloadUpdate(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject release = Table("updateReleases").Cast<JObject>().FirstOrDefault(r => (string)r["versionCode"] == Param(p, "versionCode"));
                if (release == null)
                {
                    throw new ApiException(NotFound, "版本不存在：" + Param(p, "versionCode"));
                }
                release["downloads"] = (int?)release["downloads"] + 1 ?? 1;
                return new RawReply { ContentType = "application/zip", Body = UpdateZip(release) };
            }
        }

        /// <summary>The zip of the release's files; the same bytes every time (fixed entry times).</summary>
        private static byte[] UpdateZip(JObject release)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (JObject file in release["files"].Children<JObject>())
                    {
                        ZipArchiveEntry entry = archive.CreateEntry((string)file["name"]);
                        entry.LastWriteTime = new DateTimeOffset(2024, 1, 1, 0, 0, 0, TimeSpan.Zero);
                        using (StreamWriter writer = new StreamWriter(entry.Open(), new UTF8Encoding(false)))
                        {
                            writer.Write((string)file["content"]);
                        }
                    }
                }
                return stream.ToArray();
            }
        }

        private static Version VersionOf(string versionCode)
        {
            Version version;
            return Version.TryParse(versionCode, out version) ? version : new Version(0, 0);
        }
    }
}
