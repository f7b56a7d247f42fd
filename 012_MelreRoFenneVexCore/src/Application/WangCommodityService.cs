/*
 * Redeems platform vouchers, pages through redemption history, lists a partner's stores and prints
 * redemption receipts, all through one shared instance. Each load calls a repository synchronously
 * and hands the outcome to its event, so subscribers run before the method returns, and with no
 * subscriber the result is discarded. The settings object is read lazily from GlobalCacheService
 * and kept until StartupPath changes; SaveConfig writes that cached object and raises
 * OnConfigChanged. Printing reads the printer name, the copies to print and the store from those
 * settings, and the font from GlobalCacheService's print settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Platform voucher redemption: redeem a code, the redemption history, the voucher receipts
    /// and the settings. Results of the loads come back through the events, raised on the
    /// caller's thread.
    /// </summary>
    public class WangCommodityService
    {
        /// <summary>
        /// Created once, on first use of the class; every caller shares its repositories and its
        /// cached settings.
        /// </summary>
        private static readonly WangCommodityService _instance = new WangCommodityService();
        private readonly WangCommodityRepository _wangCommodityRepository = new WangCommodityRepository(new CommonResultRepository());
        private readonly WangStoreRepository _wangStoreRepository = new WangStoreRepository(new CommonResultRepository());
        /// <summary>
        /// _config and _configFolder form the settings cache: _configFolder records which
        /// StartupPath _config was loaded for.
        /// </summary>
        private WangCommodityConfig _config;
        private string _configFolder;

        public static WangCommodityService Instance
        {
            get { return _instance; }
        }

        public event EventHandler OnConfigChanged;
        public event EventHandler<WangCommodityVerifyGoodArg> OnVerifyGoodsCompeleted;
        public event EventHandler<WangCommodityVerifyGoodRecordArg> OnVerifyGoodsRecordLoadCompeleted;
        public event EventHandler<WangCommodityStoreListArg> OnStoreListLoadCompeleted;

        /// <summary>The settings of the program folder GlobalCacheService was started with.</summary>
        public WangCommodityConfig WangCommodityConfig
        {
            get
            {
                // Reloads when nothing is cached yet or the startup path has changed since the
                // last load. Otherwise the same object comes back, so edits made to it stay in
                // memory until SaveConfig writes them.
                if (_config == null || _configFolder != GlobalCacheService.Instance.StartupPath)
                {
                    _config = GlobalCacheService.Instance.LoadConfig<WangCommodityConfig>();
                    _configFolder = GlobalCacheService.Instance.StartupPath;
                }
                return _config;
            }
        }

        public void SaveConfig()
        {
            // Goes through the property, so if StartupPath changed since the last read, the
            // settings are reloaded from the new folder first and that object is what gets
            // written.
            GlobalCacheService.Instance.SaveConfigFile(WangCommodityConfig);
            OnConfigChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Redeems the code at the store; the back-end uses the voucher up.</summary>
        public void VerifyGoods(string pid, string storeId, string code)
        {
            ResultModel<WangCommodityVerifyGoodRecord> result = _wangCommodityRepository.VerifyGoods(pid, storeId, code);
            // Result needs both a success code and a record. Info carries the repository's message
            // either way, and VerifyGoodRecord may be null on failure.
            OnVerifyGoodsCompeleted?.Invoke(this, new WangCommodityVerifyGoodArg()
            {
                Result = result.Result == ResultCode.Success && result.Data != null,
                Info = result.Message,
                VerifyGoodRecord = result.Data
            });
        }

        public void LoadVerifyGoodsRecord(string pid, string storeId, string code, int pageNum, int pageSize)
        {
            var result = _wangCommodityRepository.GetVerifyGoodsRecords(pid, storeId, code, pageNum, pageSize);
            // CurrentPageNum echoes the requested page even on failure. The list stays null and
            // TotalPageNum stays 0 unless Result is true, so handlers must check Result first.
            WangCommodityVerifyGoodRecordArg arg = new WangCommodityVerifyGoodRecordArg() { Result = result.Result == ResultCode.Success && result.Data != null, Info = result.Message, CurrentPageNum = pageNum };
            if (arg.Result)
            {
                arg.VerifyGoodInfos = result.Data.List;
                arg.TotalPageNum = result.Data.PageCount(pageSize);
            }
            OnVerifyGoodsRecordLoadCompeleted?.Invoke(this, arg);
        }

        public void LoadStores(string pid, int pageNum, int pageSize)
        {
            // Only pid reaches the repository; Stores may be null when the call fails.
            var result = _wangStoreRepository.GetStores(pid);
            OnStoreListLoadCompeleted?.Invoke(this, new WangCommodityStoreListArg() { Result = result.Result == ResultCode.Success, Message = result.Message, Stores = result.Data });
        }

        /// <summary>Prints the copies switched on in the settings.</summary>
        public ResultModel<string> PrintVoucher(WangCommodityVerifyGoodRecord record)
        {
            // Starts as a success with an empty string, so with both copies switched off nothing
            // prints and the caller still sees success.
            ResultModel<string> result = ResultModel<string>.Success(string.Empty);
            if (WangCommodityConfig.IsCustomer)
            {
                result = PrintVoucher(record, PrintTypeEnum.Customer);
            }
            // The shop copy prints only if the customer copy did not fail. Example: with
            // IsCustomer and IsShoper both on, if the customer print fails, that error is returned
            // and the shop copy is skipped; if both succeed, the shop copy's result (the ticket
            // code) is returned.
            if (result.Result == ResultCode.Success && WangCommodityConfig.IsShoper)
            {
                result = PrintVoucher(record, PrintTypeEnum.Shop);
            }
            return result;
        }

        public ResultModel<string> PrintVoucher(WangCommodityVerifyGoodRecord record, PrintTypeEnum printType)
        {
            string printName = WangCommodityConfig.PrintName;
            // An empty name or the sentinel 关闭打印功能 means printing is off, and an error is returned
            // before any content is built.
            if (string.IsNullOrEmpty(printName) || printName == "关闭打印功能")
            {
                return ResultModel<string>.Error("打印功能已关闭，请先设置打印机");
            }
            string fontName = GlobalCacheService.Instance.PrintConfig.FontName;
            Font title = new Font(fontName, 12, FontStyle.Bold);
            Font text = new Font(fontName, 8, FontStyle.Regular);
            WangCommodityStore store = WangCommodityConfig.Store;
            List<ContentProperty> contents = new List<ContentProperty>();
            // Every text entry uses a black brush and one of the two fonts; entries are printed in
            // the order they are added.
            Action<Font, string> add = (font, content) => contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = content, Font = font, Brush = Brushes.Black });
            add(title, "口碑券核销凭证");
            add(text, printType == PrintTypeEnum.Customer ? "（客户联）" : "（商户联）");
            contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = text, Brush = Brushes.Black });
            if (store != null)
            {
                add(text, string.Format("门店：{0}({1})", store.Main_shop_name, store.Branch_shop_name));
            }
            add(text, "商品：" + record.Item_name);
            add(text, "券码：" + record.Ticket_code);
            add(text, string.Format("原价：{0}  现价：{1}", record.Original_price, record.Current_price));
            int useDate;
            // Use_date is parsed as integer Unix time; a missing or non-numeric value prints the
            // label with nothing after it.
            add(text, "核销时间：" + (int.TryParse(record.Use_date, out useDate) ? UnixTimeUtil.UnixTimeToDateTime(useDate) : string.Empty));
            add(text, "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = text, Brush = Brushes.Black });
            try
            {
                // Any exception from printing is logged and turned into an error naming the
                // printer, so callers get a ResultModel rather than an exception. On success the
                // ticket code is returned.
                new PrintUtil(252).Print(printName, contents.ToArray());
                return ResultModel<string>.Success(record.Ticket_code);
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("打印核销凭证失败", ex);
                return ResultModel<string>.Error("打印失败，请检查打印机：" + printName);
            }
        }
    }
}
