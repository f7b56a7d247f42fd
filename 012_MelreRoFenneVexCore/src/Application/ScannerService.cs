/*
 * Wraps one member lookup by card or phone, forwarding every argument to MemberRepository.Scan
 * without checking or changing it, so the type flag reaches the back-end as given.
 */
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    public interface IScannerService
    {
        /// <summary>The member with this card number or phone; type 1 checks them in, 0 only looks.</summary>
        ResultModel<MemberInfo> Scanner(string cardNum, string tel, string name, int type);
    }

    public class ScannerService : IScannerService
    {
        private readonly MemberRepository _memberRepository;

        public ScannerService(MemberRepository memberRepository)
        {
            _memberRepository = memberRepository;
        }

        public ResultModel<MemberInfo> Scanner(string cardNum, string tel, string name, int type)
        {
            // Check-in or look-up is decided by the repository call from type.
            return _memberRepository.Scan(cardNum, tel, name, type);
        }
    }
}
