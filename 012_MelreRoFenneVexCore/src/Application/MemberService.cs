/*
 * A thin layer between the member screens and MemberRepository that passes each call through. It
 * adds two things of its own: the repository's page total is copied into the caller's Page, and
 * passwords are run through EncryptUtil.Md5 before they leave this class, so the repository never
 * receives the typed text. PayOrder and CheckPassword identify the member only by member.Id, so
 * the MemberInfo passed in must already carry the id the back-end gave it, for example one
 * returned by GetMemberDetail.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The contract the member screens call; every answer is a ResultModel from the back-end, so
    /// callers check its result before reading Data.
    /// </summary>
    public interface IMemberService
    {
        /// <summary>One page of members (card type and keyword filter); sets the page's DataCount.</summary>
        ResultModel<PageList<MemberInfo>> GetMemberList(Page page, string cardId, string keyWord);
        ResultModel<List<MemberCardType>> GetCardList();
        /// <summary>A member by card number, or by id when no card number is given.</summary>
        ResultModel<MemberInfo> GetMemberDetail(string cardNum, int id);
        ResultModel<MemberInfo> RegisterMember(MemberInfo member, string password);
        /// <summary>One page of consumption records (keyword: card, phone or name); sets DataCount.</summary>
        ResultModel<PageList<MemberRecord>> GetMemberRecords(Page page, string keyWord);
        ResultModel<string> CheckPassword(MemberInfo member, string password);
        ResultModel<MemberInfo> PayOrder(MemberInfo member, TempPayOrder order, decimal balance, decimal cash, decimal mobile, string notes, PayTypeEnum payType, string orderId);
    }

    public class MemberService : IMemberService
    {
        private readonly MemberRepository _memberRepository;

        public MemberService(MemberRepository memberRepository)
        {
            _memberRepository = memberRepository;
        }

        public ResultModel<PageList<MemberInfo>> GetMemberList(Page page, string cardId, string keyWord)
        {
            var result = _memberRepository.GetMemberList(page.CurrentPage, page.PageSize, cardId, keyWord);
            // A failed or empty reply has no Data, and DataCount then drops to 0, so the pager
            // shows no pages instead of keeping the count from the previous query.
            page.DataCount = result.Data != null ? result.Data.Total : 0;
            return result;
        }

        public ResultModel<List<MemberCardType>> GetCardList()
        {
            return _memberRepository.GetCardList();
        }

        public ResultModel<MemberInfo> GetMemberDetail(string cardNum, int id)
        {
            return _memberRepository.GetMemberDetail(cardNum, id);
        }

        public ResultModel<MemberInfo> RegisterMember(MemberInfo member, string password)
        {
            // A null or empty password is sent as an empty string rather than as the hash of an
            // empty string, so a member can be registered without a password.
            return _memberRepository.Register(member, string.IsNullOrEmpty(password) ? string.Empty : EncryptUtil.Md5(password));
        }

        public ResultModel<PageList<MemberRecord>> GetMemberRecords(Page page, string keyWord)
        {
            var result = _memberRepository.GetRecords(page.CurrentPage, page.PageSize, keyWord);
            // Same rule as the member list: the page count follows Total, or 0 when the reply
            // carried no Data.
            page.DataCount = result.Data != null ? result.Data.Total : 0;
            return result;
        }

        public ResultModel<string> CheckPassword(MemberInfo member, string password)
        {
            // The typed password is hashed here and compared by the repository against the stored
            // one for member.Id.
            return _memberRepository.CheckPassword(member.Id, EncryptUtil.Md5(password));
        }

        public ResultModel<MemberInfo> PayOrder(MemberInfo member, TempPayOrder order, decimal balance, decimal cash, decimal mobile, string notes, PayTypeEnum payType, string orderId)
        {
            // The pay type is sent as its enum's integer value, so the enum's numbering must match
            // what the back-end expects.
            return _memberRepository.PayOrder(member.Id, order, balance, cash, mobile, notes, (int)payType, orderId);
        }
    }
}
