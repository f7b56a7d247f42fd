/*
 * Each method puts pid and shop_id on the signed base parameters through Parameters, adds its own
 * fields and asks one ServerUrlConfig address through CommonResultRepository.Request, returning
 * its typed reply. The order and package reads pass false as Request's last argument; the refund
 * and package status calls pass true. The key and secret are read from GlobalCacheService on each
 * call.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// Platform reservations and packages on the back-end.
    /// </summary>
    public class WangReserveRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public WangReserveRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// pid falls back to empty text when null, but storeId is added as given, null included.
        /// </summary>
        private Dictionary<string, string> Parameters(string pid, string storeId)
        {
            var parameters = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            parameters.Add("pid", pid ?? string.Empty);
            parameters.Add("shop_id", storeId);
            return parameters;
        }

        public ResultModel<PageList<WangReserveOrderRecord>> GetOrderRecords(string pid, string storeId, string outTradeNo, int pageNum, int pageSize)
        {
            var parameters = Parameters(pid, storeId);
            // A null order number becomes empty text, so the list can be asked for without one.
            parameters.Add("out_trade_no", outTradeNo ?? string.Empty);
            // Paging here is named page_no and page_size.
            parameters.Add("page_no", pageNum.ToString());
            parameters.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangReserveOrderRecord>>(ServerUrlConfig.WangReserveOrdersUrl, parameters, false);
        }

        public ResultModel<WangReserveOrderRecord> GetOrderRecord(string pid, string storeId, string outTradeNo)
        {
            var parameters = Parameters(pid, storeId);
            // Unlike the list, this sends the order number as given, null included.
            parameters.Add("out_trade_no", outTradeNo);
            return _commonResultRepository.Request<WangReserveOrderRecord>(ServerUrlConfig.WangReserveOrderUrl, parameters, false);
        }

        public ResultModel<List<string>> GetNewOrder(string storeId)
        {
            // Passes null for pid, which Parameters turns into empty text, so only the store is
            // named.
            return _commonResultRepository.Request<List<string>>(ServerUrlConfig.WangReserveNewOrdersUrl, Parameters(null, storeId), false);
        }

        public ResultModel<WangReserveOrderRecord> RefundOrder(string pid, string storeId, string outTradeNo, string passwordMd5)
        {
            var parameters = Parameters(pid, storeId);
            parameters.Add("out_trade_no", outTradeNo);
            // The password must already be the MD5 text; it is not hashed here.
            parameters.Add("password", passwordMd5);
            return _commonResultRepository.Request<WangReserveOrderRecord>(ServerUrlConfig.WangReserveRefundUrl, parameters, true);
        }

        public ResultModel<PageList<WangReservePackage>> GetPackages(string pid, string storeId, int pageNum, int pageSize)
        {
            var parameters = Parameters(pid, storeId);
            parameters.Add("page_no", pageNum.ToString());
            parameters.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangReservePackage>>(ServerUrlConfig.WangReservePackagesUrl, parameters, false);
        }

        public ResultModel<WangReservePackage> UpdatePackageStatus(string pid, string storeId, string productId, string status)
        {
            var parameters = Parameters(pid, storeId);
            // productId and status go as given; which status values are accepted is up to the
            // server.
            parameters.Add("product_id", productId);
            parameters.Add("status", status);
            return _commonResultRepository.Request<WangReservePackage>(ServerUrlConfig.WangReservePackageStatusUrl, parameters, true);
        }
    }
}
