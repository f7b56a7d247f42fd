/*
 * Each public method starts from the signed base parameters that GetParameters returns and adds
 * its own arguments as named text values. It then hands them with one ServerUrlConfig address to
 * CommonResultRepository.Request and returns that typed reply unchanged. The program key and
 * secret are read from GlobalCacheService on every call, so the only state kept here is the shared
 * request object. Scan, Register, CheckPassword, PayOrder and MobileBarcodePay pass true as
 * Request's last argument; the list, detail, card and record reads pass false.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The back-end's member operations: lookup and check-in, the member list, cards,
    /// registration, consumption records, the password check and member payment.
    /// </summary>
    public class MemberRepository
    {
        /// <summary>
        /// The one object that builds, signs and sends every request of this class; the constructor
        /// sets it and nothing replaces it.
        /// </summary>
        private readonly CommonResultRepository _commonResultRepository;

        public MemberRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// Builds the base set on each call from the key and secret as they are now, so a changed
        /// program config applies to the next request; the callers then use Add, which throws if
        /// GetParameters already holds a name of the same spelling.
        /// </summary>
        private Dictionary<string, string> Parameters()
        {
            return _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
        }

        /// <summary>Finds a member by card number or phone; type 1 records a check-in.</summary>
        public ResultModel<MemberInfo> Scan(string cardNum, string tel, string name, int type)
        {
            var p = Parameters();
            // Values go in as given, null included; how Request writes a null value is up to it.
            p.Add("cardnum", cardNum);
            p.Add("tel", tel);
            p.Add("name", name);
            // type is sent as its decimal text, so 1 becomes "1".
            p.Add("type", type.ToString());
            return _commonResultRepository.Request<MemberInfo>(ServerUrlConfig.MemberScanUrl, p, true);
        }

        public ResultModel<PageList<MemberInfo>> GetMemberList(int pageNo, int pageSize, string cardId, string keyWord)
        {
            var p = Parameters();
            // Page numbers are sent unchecked, so zero or negative values reach the server as they
            // are.
            p.Add("page", pageNo.ToString());
            p.Add("pagesize", pageSize.ToString());
            p.Add("cardid", cardId);
            p.Add("keyword", keyWord);
            return _commonResultRepository.Request<PageList<MemberInfo>>(ServerUrlConfig.MemberListUrl, p, false);
        }

        public ResultModel<MemberInfo> GetMemberDetail(string cardNum, int id)
        {
            var p = Parameters();
            p.Add("cardnum", cardNum);
            // Both cardnum and id are always sent, whichever of them the caller filled.
            p.Add("id", id.ToString());
            return _commonResultRepository.Request<MemberInfo>(ServerUrlConfig.MemberDetailUrl, p, false);
        }

        public ResultModel<List<MemberCardType>> GetCardList()
        {
            // Needs no parameter beyond the signed base set.
            return _commonResultRepository.Request<List<MemberCardType>>(ServerUrlConfig.MemberCardsUrl, Parameters(), false);
        }

        /// <summary>Stores a new member; the password is sent as its MD5.</summary>
        public ResultModel<MemberInfo> Register(MemberInfo member, string passwordMd5)
        {
            var p = Parameters();
            // The member's fields are read directly, so a null member throws
            // NullReferenceException before any request is made.
            p.Add("cardnum", member.CardNum);
            p.Add("truename", member.Truename);
            p.Add("tel", member.Tel);
            p.Add("sex", member.Sex.ToString());
            p.Add("cardid", member.CardId);
            p.Add("remarks", member.Remarks);
            // The hash is made by the caller; the text is passed on untouched.
            p.Add("password", passwordMd5);
            return _commonResultRepository.Request<MemberInfo>(ServerUrlConfig.MemberRegisterUrl, p, true);
        }

        public ResultModel<PageList<MemberRecord>> GetRecords(int pageNo, int pageSize, string keyWord)
        {
            var p = Parameters();
            p.Add("page", pageNo.ToString());
            p.Add("pagesize", pageSize.ToString());
            p.Add("keyword", keyWord);
            return _commonResultRepository.Request<PageList<MemberRecord>>(ServerUrlConfig.MemberRecordsUrl, p, false);
        }

        public ResultModel<string> CheckPassword(int memberId, string passwordMd5)
        {
            var p = Parameters();
            p.Add("member_id", memberId.ToString());
            // Like Register, this expects the MD5 text already made.
            p.Add("password", passwordMd5);
            return _commonResultRepository.Request<string>(ServerUrlConfig.MemberCheckPwdUrl, p, true);
        }

        /// <summary>Books a consumption: the balance share is taken from the member.</summary>
        public ResultModel<MemberInfo> PayOrder(int memberId, TempPayOrder order, decimal balance, decimal cash, decimal mobile, string notes, int payType, string orderId)
        {
            var p = Parameters();
            p.Add("member_id", memberId.ToString());
            // Every amount uses "f2": two decimals, rounded, with the current culture's separator,
            // so 3.456 becomes "3.46" and 12.5 becomes "12.50"; a null order throws here before
            // anything is sent.
            p.Add("amount", order.PayOrderAmount.ToString("f2"));
            p.Add("disc_amount", order.DiscAmount.ToString("f2"));
            // The share paid from the balance, in cash and by mobile each go as a field of their
            // own; nothing here checks that they add up to the amount.
            p.Add("balance", balance.ToString("f2"));
            p.Add("cash", cash.ToString("f2"));
            p.Add("mobile", mobile.ToString("f2"));
            p.Add("notes", notes);
            p.Add("paytype", payType.ToString());
            p.Add("orderid", orderId);
            return _commonResultRepository.Request<MemberInfo>(ServerUrlConfig.MemberPayUrl, p, true);
        }

        /// <summary>Charges the customer's payment code (barcode pay); the reply is the paid order.</summary>
        public ResultModel<OrderItem> MobileBarcodePay(string amount, string authCode)
        {
            var p = Parameters();
            // amount is already text, so unlike PayOrder it is not formatted here and its decimals
            // are the caller's.
            p.Add("amount", amount);
            p.Add("auth_code", authCode);
            return _commonResultRepository.Request<OrderItem>(ServerUrlConfig.MobileBarcodePayUrl, p, true);
        }
    }
}
