using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The program's settings and session, loaded once from the JSON files in the program's
    /// Config folder (one file per settings class, named after it) and written back by the
    /// SaveConfig calls. A file that is missing gives the class's defaults.
    /// </summary>
    public class GlobalCacheService
    {
        private static readonly GlobalCacheService _instance = new GlobalCacheService();
        private readonly object _fileLock = new object();

        public static GlobalCacheService Instance
        {
            get { return _instance; }
        }

        private GlobalCacheService()
        {
        }

        /// <summary>The program folder that Init was given; Config and Data lie under it.</summary>
        public string StartupPath { get; private set; }

        public ProgramConfig ProgramConfig { get; set; }
        public PrintConfig PrintConfig { get; set; }
        public ShopConfig ShopConfig { get; set; }
        public NavigateConfig NavigateConfig { get; set; }
        public Session Session { get; set; }
        public CheckInConfig CheckInConfigInfo { get; set; }
        public OnlineOrderPrintConfig OnlineOrderPrintConfig { get; set; }
        public SeparateConfig SeparatePrintConfigInfo { get; set; }
        public UnSettlementInfo UnSettlementInfo { get; set; }
        public WangOrderConfig WangOrderConfig { get; set; }

        /// <summary>The current settlement batch; every summary and order is booked under it.</summary>
        public string GuidValue { get; set; }

        /// <summary>Window handles of the open plug-in forms, by form name.</summary>
        public Dictionary<string, IntPtr> WindFrmIntPtrs { get; } = new Dictionary<string, IntPtr>();

        /// <summary>Set by a settlement that ends a shift, read when its voucher is printed.</summary>
        public bool isLogOutChangeOnline { get; set; }
        public string logOutPrewUserName { get; set; }

        public void Init(string startupPath)
        {
            StartupPath = startupPath;
            ProgramConfig = LoadConfig<ProgramConfig>();
            PrintConfig = LoadConfig<PrintConfig>();
            ShopConfig = LoadConfig<ShopConfig>();
            NavigateConfig = LoadConfig<NavigateConfig>();
            Session = LoadConfig<Session>();
            CheckInConfigInfo = LoadConfig<CheckInConfig>();
            OnlineOrderPrintConfig = LoadConfig<OnlineOrderPrintConfig>();
            SeparatePrintConfigInfo = LoadConfig<SeparateConfig>();
            UnSettlementInfo = LoadConfig<UnSettlementInfo>();
            WangOrderConfig = LoadConfig<WangOrderConfig>();
            GuidValue = UnSettlementInfo.GuidValues.LastOrDefault();
            if (string.IsNullOrEmpty(GuidValue))
            {
                GuidValue = Guid.NewGuid().ToString();
                UnSettlementInfo.AddGuidValue(GuidValue);
            }
        }

        public void SaveConfig(SaveConfigEnum saveConfig)
        {
            switch (saveConfig)
            {
                case SaveConfigEnum.Loc:
                    SaveConfigFile(ProgramConfig);
                    break;
                case SaveConfigEnum.SeparatePrintConfig:
                    SaveConfigFile(SeparatePrintConfigInfo);
                    break;
                default:
                    SaveConfigFile(ProgramConfig);
                    SaveConfigFile(PrintConfig);
                    SaveConfigFile(ShopConfig);
                    SaveConfigFile(NavigateConfig);
                    SaveConfigFile(CheckInConfigInfo);
                    SaveConfigFile(OnlineOrderPrintConfig);
                    SaveConfigFile(SeparatePrintConfigInfo);
                    SaveConfigFile(UnSettlementInfo);
                    break;
            }
        }

        public void SaveCheckInConfig()
        {
            SaveConfigFile(CheckInConfigInfo);
        }

        /// <summary>Config\&lt;name&gt;.json under the startup folder.</summary>
        internal string ConfigPath(string name)
        {
            return Path.Combine(StartupPath ?? AppDomain.CurrentDomain.BaseDirectory, "Config", name + ".json");
        }

        /// <summary>Data\&lt;name&gt; under the startup folder, where the plug-ins keep local records.</summary>
        internal string DataPath(string name)
        {
            return Path.Combine(StartupPath ?? AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        /// <summary>Reads Config\&lt;T&gt;.json; a missing or unreadable file gives a new T.</summary>
        internal T LoadConfig<T>() where T : new()
        {
            string path = ConfigPath(typeof(T).Name);
            try
            {
                lock (_fileLock)
                {
                    T config = ReadJson<T>(path);
                    if (config != null)
                    {
                        return config;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("读取配置失败：" + path, ex);
            }
            return new T();
        }

        internal void SaveConfigFile<T>(T config)
        {
            if (config == null)
            {
                return;
            }
            lock (_fileLock)
            {
                WriteJson(ConfigPath(typeof(T).Name), config);
            }
        }

        /// <summary>The JSON file read as T; default(T) when the file is missing, a throw when it is not JSON.</summary>
        internal static T ReadJson<T>(string path)
        {
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path, Encoding.UTF8)) : default(T);
        }

        /// <summary>Writes the value as indented JSON, creating the folder.</summary>
        internal static void WriteJson(string path, object value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented), Encoding.UTF8);
        }
    }
}
