/*
 * Serves the platform reservation screens: paged reservation and package lists, single-reservation
 * refresh and lookup, refunds, putting packages on or off sale, new-order polling, store lists and
 * printing a reservation voucher. Load and Update methods call the repository synchronously and
 * raise their event with an argument built from the result. GetNewOrder, GetOrderRecord,
 * RefundOrder and PrintVoucher return their result to the caller. Settings are loaded lazily from
 * GlobalCacheService and kept until StartupPath changes; SaveConfig writes that cached object
 * before raising OnConfigChanged.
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
    /// Platform reservations and packages: lists, refresh, refund, new-order check, voucher
    /// printing and the settings. Results of the loads come back through the events, raised on
    /// the caller's thread.
    /// </summary>
    public class WangReserveService
    {
        /// <summary>
        /// Created once, on first use of the class; its repositories and cached settings are shared
        /// by all callers.
        /// </summary>
        private static readonly WangReserveService _instance = new WangReserveService();
        private readonly WangReserveRepository _wangReserveRepository = new WangReserveRepository(new CommonResultRepository());
        private readonly WangStoreRepository _wangStoreRepository = new WangStoreRepository(new CommonResultRepository());
        /// <summary>
        /// Remembers which StartupPath _config came from, so the getter can tell when it must
        /// reload.
        /// </summary>
        private WangReserveConfig _config;
        private string _configFolder;

        public static WangReserveService Instance
        {
            get { return _instance; }
        }

        public event EventHandler OnConfigChanged;
        public event EventHandler<WangReserveOrderRecordArg> OnOrderRecordLoadCompeleted;
        public event EventHandler<WangReserveOrderRecordArg> OnOrderRefreshCompeleted;
        public event EventHandler<WangOrderRecordUpdateArg> OnOrderRecordUpdateCompeleted;
        public event EventHandler<WangReservePackageListArg> OnPackageRecordLoadCompeleted;
        public event EventHandler<WangReservePackageUpdateArg> OnPackageRecordUpdateCompeleted;
        public event EventHandler<WangCommodityStoreListArg> OnStoreListLoadCompeleted;

        /// <summary>The settings of the program folder GlobalCacheService was started with.</summary>
        public WangReserveConfig WangReserveConfig
        {
            get
            {
                // Reloads when nothing is cached or the startup path differs from the one
                // recorded. Otherwise it returns the same object, so in-memory edits survive until
                // SaveConfig writes them.
                if (_config == null || _configFolder != GlobalCacheService.Instance.StartupPath)
                {
                    _config = GlobalCacheService.Instance.LoadConfig<WangReserveConfig>();
                    _configFolder = GlobalCacheService.Instance.StartupPath;
                }
                return _config;
            }
        }

        public void SaveConfig()
        {
            // Reads through the property, so a changed StartupPath causes a reload from the new
            // folder before writing.
            GlobalCacheService.Instance.SaveConfigFile(WangReserveConfig);
            OnConfigChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>One page of the store's reservations; outTradeNo filters by order number.</summary>
        public void LoadOrderRecords(string pid, string storeId, string outTradeNo, string updateTime, int pageNum, int pageSize)
        {
            var result = _wangReserveRepository.GetOrderRecords(pid, storeId, outTradeNo, pageNum, pageSize);
            // Result needs a success code and data. On failure CurrentPageNum still echoes the
            // request, while the list is null and the counts are 0.
            WangReserveOrderRecordArg arg = new WangReserveOrderRecordArg() { Result = result.Result == ResultCode.Success && result.Data != null, Info = result.Message, CurrentPageNum = pageNum };
            if (arg.Result)
            {
                arg.ListOrderRecord = result.Data.List;
                arg.Total_items = result.Data.Total;
                arg.TotalPageNum = result.Data.PageCount(pageSize);
            }
            OnOrderRecordLoadCompeleted?.Invoke(this, arg);
        }

        /// <summary>Reads one reservation again; the event carries it as the list's only item.</summary>
        public void RefreshOrder(string pid, string storeId, string outTradeNo)
        {
            var result = _wangReserveRepository.GetOrderRecord(pid, storeId, outTradeNo);
            // Reads the single record rather than a one-row page, so the paging fields stay 0.
            // ListOrderRecord holds exactly that record, or is null when none came back.
            OnOrderRefreshCompeleted?.Invoke(this, new WangReserveOrderRecordArg()
            {
                Result = result.Result == ResultCode.Success && result.Data != null,
                Info = result.Message,
                ListOrderRecord = result.Data == null ? null : new List<WangReserveOrderRecord>() { result.Data }
            });
        }

        /// <summary>Order numbers of the store's latest reservations, oldest first; null on failure.</summary>
        public List<string> GetNewOrder(string storeId)
        {
            var result = _wangReserveRepository.GetNewOrder(storeId);
            // Null on failure; a success with no data also gives null.
            return result.Result == ResultCode.Success ? result.Data : null;
        }

        /// <summary>One reservation; null when it can't be read.</summary>
        public WangReserveOrderRecord GetOrderRecord(string pid, string storeId, string outTradeNo)
        {
            var result = _wangReserveRepository.GetOrderRecord(pid, storeId, outTradeNo);
            // Data is returned only with a success code; any failure gives null and the message is
            // dropped.
            return result.Result == ResultCode.Success ? result.Data : null;
        }

        /// <summary>
        /// Refunds the reservation with the refund password (sent as its MD5); on success the new
        /// status goes out through OnOrderRecordUpdateCompeleted.
        /// </summary>
        public ResultModel<WangReserveOrderRecord> RefundOrder(string pid, string storeId, string outTradeNo, string password)
        {
            // The plain password is hashed with EncryptUtil.Md5 here, so callers pass it unhashed.
            var result = _wangReserveRepository.RefundOrder(pid, storeId, outTradeNo, EncryptUtil.Md5(password));
            // The event fires only for a successful refund that returned the record. It carries
            // the back-end's new status rather than one chosen here, and Info is left unset.
            if (result.Result == ResultCode.Success && result.Data != null)
            {
                OnOrderRecordUpdateCompeleted?.Invoke(this, new WangOrderRecordUpdateArg() { Result = true, Out_trade_no = result.Data.Out_trade_no, Order_status = result.Data.Order_status });
            }
            // The repository result is returned in every case, so the caller still sees a failure
            // message that no event carried.
            return result;
        }

        public void LoadPackageList(string pid, string storeId, int pageNum, int pageSize)
        {
            var result = _wangReserveRepository.GetPackages(pid, storeId, pageNum, pageSize);
            // Same paging rule as the reservation list: the list and counts are filled only when
            // Result is true.
            WangReservePackageListArg arg = new WangReservePackageListArg() { Result = result.Result == ResultCode.Success && result.Data != null, Info = result.Message, CurrentPageNum = pageNum };
            if (arg.Result)
            {
                arg.ListPackage = result.Data.List;
                arg.Total_items = result.Data.Total;
                arg.TotalPageNum = result.Data.PageCount(pageSize);
            }
            OnPackageRecordLoadCompeleted?.Invoke(this, arg);
        }

        /// <summary>Puts the package on ("1") or off ("0") sale.</summary>
        public void UpdatePackageStatus(string pid, string storeId, string productId, string status)
        {
            var result = _wangReserveRepository.UpdatePackageStatus(pid, storeId, productId, status);
            // Record may be null on failure; handlers should replace their row only when Result is
            // true.
            OnPackageRecordUpdateCompeleted?.Invoke(this, new WangReservePackageUpdateArg() { Result = result.Result == ResultCode.Success, Info = result.Message, Record = result.Data });
        }

        public void LoadStores(string pid, int pageNum, int pageSize)
        {
            var result = _wangStoreRepository.GetStores(pid);
            // Stores may be null when the call fails.
            OnStoreListLoadCompeleted?.Invoke(this, new WangCommodityStoreListArg() { Result = result.Result == ResultCode.Success, Message = result.Message, Stores = result.Data });
        }

        /// <summary>Prints the reservation's voucher on the configured printer.</summary>
        public ResultModel<string> PrintVoucher(WangReserveOrderRecord record)
        {
            string printName = WangReserveConfig.PrintName;
            // A missing printer name or the 关闭打印功能 sentinel returns an error before any content is
            // built.
            if (string.IsNullOrEmpty(printName) || printName == "关闭打印功能")
            {
                return ResultModel<string>.Error("打印功能已关闭，请先设置打印机");
            }
            string fontName = GlobalCacheService.Instance.PrintConfig.FontName;
            Font title = new Font(fontName, 12, FontStyle.Bold);
            Font text = new Font(fontName, 8, FontStyle.Regular);
            WangCommodityStore store = WangReserveConfig.Store;
            List<ContentProperty> contents = new List<ContentProperty>();
            // Text entries are printed in the order added, in black, using either the title font
            // or the body font.
            Action<Font, string> add = (font, content) => contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = content, Font = font, Brush = Brushes.Black });
            add(title, "口碑预订单");
            contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = text, Brush = Brushes.Black });
            if (store != null)
            {
                add(text, string.Format("门店：{0}({1})", store.Main_shop_name, store.Branch_shop_name));
            }
            add(text, "订单号：" + record.Out_trade_no);
            add(text, "套餐：" + record.Subject);
            add(text, "联系人：" + record.Contact);
            add(text, "电话：" + record.Tel);
            // Reserve_time, People_num and Total_amount are joined as they are, with no formatting
            // applied here.
            add(text, "预订时间：" + record.Reserve_time);
            add(text, "人数：" + record.People_num);
            add(text, "金额：" + record.Total_amount);
            int gmtCreate;
            // Gmt_create is parsed as integer Unix time; a value that does not parse leaves the
            // label with nothing after it.
            add(text, "下单时间：" + (int.TryParse(record.Gmt_create, out gmtCreate) ? UnixTimeUtil.UnixTimeToDateTime(gmtCreate) : string.Empty));
            add(text, "打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            contents.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = text, Brush = Brushes.Black });
            try
            {
                // Printer exceptions are logged and returned as an error naming the printer; on
                // success the order number is returned.
                new PrintUtil(252).Print(printName, contents.ToArray());
                return ResultModel<string>.Success(record.Out_trade_no);
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("打印预订单失败", ex);
                return ResultModel<string>.Error("打印失败，请检查打印机：" + printName);
            }
        }
    }
}
