/*
 * Plays a sound file on a worker task from the shared instance. The file's existence is checked on
 * the calling thread first, and any error during playback is logged inside the task, so a bad
 * sound never reaches the caller.
 */
using System;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Plays notification sounds (.wav) off the UI thread. A missing file is logged and skipped.
    /// </summary>
    public class SoundService
    {
        private static readonly SoundService _instance = new SoundService();

        public static SoundService Instance
        {
            get { return _instance; }
        }

        public void PlaySound(string path)
        {
            if (!File.Exists(path))
            {
                LogUtil.BehaviorLog("声音文件不存在：" + path);
                return;
            }
            // PlayAsync is not used; the blocking PlaySync runs inside the task so that the player
            // can be disposed once playback ends and any error is caught here.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    using (SoundPlayer player = new SoundPlayer(path))
                    {
                        player.PlaySync();
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("播放声音失败：" + path, ex);
                }
            });
        }
    }
}
