using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The cash register's orders: the back-end's order, refund, summary and pre-authorisation
    /// operations, and the local records (the cash order record, the settlements), kept as JSON
    /// files in the program's Data folder.
    /// </summary>
    public class OrderRepository
    {
        private static readonly object RecordLock = new object();
        private readonly CommonResultRepository _commonResultRepository;

        public OrderRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// Posts the name/value pairs, signed with the key and secret given (the program's when
        /// empty), and gives the reply.
        /// </summary>
        public CommonResult Post(string url, string key, string secret, params string[] pairs)
        {
            var program = GlobalCacheService.Instance.ProgramConfig;
            var p = _commonResultRepository.GetParameters(string.IsNullOrEmpty(key) ? program.Key : key, string.IsNullOrEmpty(secret) ? program.SecretKey : secret);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(pairs[i + 1]))
                {
                    p[pairs[i]] = pairs[i + 1];
                }
            }
            return _commonResultRepository.Request(url, p, true);
        }

        /// <summary>The records in Data\&lt;name&gt;; none when the file is missing.</summary>
        public List<T> LoadRecords<T>(string name)
        {
            string path = GlobalCacheService.Instance.DataPath(name);
            lock (RecordLock)
            {
                return GlobalCacheService.ReadJson<List<T>>(path) ?? new List<T>();
            }
        }

        public void SaveRecords<T>(string name, List<T> records)
        {
            string path = GlobalCacheService.Instance.DataPath(name);
            lock (RecordLock)
            {
                GlobalCacheService.WriteJson(path, records);
            }
        }

        /// <summary>Loads the records, lets the change work on them and saves them.</summary>
        public void ChangeRecords<T>(string name, Action<List<T>> change)
        {
            lock (RecordLock)
            {
                List<T> records = LoadRecords<T>(name);
                change(records);
                SaveRecords(name, records);
            }
        }
    }
}
