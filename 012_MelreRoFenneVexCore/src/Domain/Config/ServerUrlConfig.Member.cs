/*
 * Each property builds its address on every read by appending a fixed path to the shared
 * ServerUrl, so a changed ServerUrl applies from the next read; a ServerUrl ending in "/" yields
 * "//api/member/scan".
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>Members, member cards, check-in and member payment.</summary>
    public static partial class ServerUrlConfig
    {
        public static string MemberScanUrl { get { return ServerUrl + "/api/member/scan"; } }
        public static string MemberListUrl { get { return ServerUrl + "/api/member/list"; } }
        public static string MemberDetailUrl { get { return ServerUrl + "/api/member/detail"; } }
        public static string MemberCardsUrl { get { return ServerUrl + "/api/member/cards"; } }
        public static string MemberRegisterUrl { get { return ServerUrl + "/api/member/register"; } }
        public static string MemberRecordsUrl { get { return ServerUrl + "/api/member/records"; } }
        public static string MemberCheckPwdUrl { get { return ServerUrl + "/api/member/checkpwd"; } }
        public static string MemberPayUrl { get { return ServerUrl + "/api/member/pay"; } }
        /// <summary>
        /// Mobile barcode payment sits under /api/mobilepay, outside the /api/member paths.
        /// </summary>
        public static string MobileBarcodePayUrl { get { return ServerUrl + "/api/mobilepay/barcode"; } }
    }
}
