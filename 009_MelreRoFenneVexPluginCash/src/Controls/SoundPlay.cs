using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.Cash.Controls
{
    /// <summary>What an amount read out is.</summary>
    public enum SoundType
    {
        退款
    }

    /// <summary>
    /// Reads prompts and amounts aloud: a queue of .wav files from the program's Sound folder,
    /// played one after another. An amount becomes its Chinese reading, e.g. 105.5 as
    /// 1 bai 0 5 dian 5 yuan (Sound\1.wav, bai.wav, 0.wav, 5.wav, dian.wav, 5.wav, yuan.wav).
    /// </summary>
    public class SoundPlay
    {
        private static readonly string[] Units = { "qian", "bai", "shi", "" };
        private readonly List<string> _files = new List<string>();

        public void Clear()
        {
            _files.Clear();
        }

        /// <summary>Queues a file of the Sound folder, e.g. "refund pos2.wav".</summary>
        public void Add(string fileName)
        {
            _files.Add(fileName);
        }

        /// <summary>Queues the amount (to the fen) read in Chinese, then "元"; the caller queues the prompt of the type before it.</summary>
        public void ComputeMoneyToVoice(float money, SoundType type)
        {
            string[] parts = Math.Round((decimal)money, 2).ToString("0.##", CultureInfo.InvariantCulture).Split('.');
            long yuan = long.Parse(parts[0]);
            if (yuan == 0)
            {
                Add("0.wav");
            }
            else
            {
                long wan = yuan / 10000, rest = yuan % 10000;
                if (wan > 0)
                {
                    AddGroup((int)wan, true);
                    Add("wan.wav");
                    if (rest > 0 && rest < 1000)
                    {
                        Add("0.wav");
                    }
                }
                if (rest > 0)
                {
                    AddGroup((int)rest, wan == 0);
                }
            }
            if (parts.Length > 1)
            {
                Add("dian.wav");
                foreach (char digit in parts[1])
                {
                    Add(digit + ".wav");
                }
            }
            Add("yuan.wav");
        }

        /// <summary>1..9999: 2305 as 2 qian 3 bai 0 5; 15 leading as shi 5.</summary>
        private void AddGroup(int group, bool leading)
        {
            bool started = false, zero = false;
            for (int i = 0; i < 4; i++)
            {
                int digit = group / (int)Math.Pow(10, 3 - i) % 10;
                if (digit == 0)
                {
                    zero = started;
                    continue;
                }
                if (zero)
                {
                    Add("0.wav");
                    zero = false;
                }
                if (!(digit == 1 && i == 2 && !started && leading))
                {
                    Add(digit + ".wav");
                }
                if (Units[i].Length > 0)
                {
                    Add(Units[i] + ".wav");
                }
                started = true;
            }
        }

        /// <summary>Plays the queue in the background; a missing file is skipped.</summary>
        public void Start()
        {
            string folder = Path.Combine(GlobalCacheService.Instance.StartupPath ?? AppDomain.CurrentDomain.BaseDirectory, "Sound");
            List<string> files = new List<string>(_files);
            Task.Factory.StartNew(() =>
            {
                foreach (string file in files)
                {
                    string path = Path.Combine(folder, file);
                    if (!File.Exists(path))
                    {
                        LogUtil.BehaviorLog("声音文件不存在：" + path);
                        continue;
                    }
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
                }
            });
        }
    }
}
