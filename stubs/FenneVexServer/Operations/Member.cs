using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// Members and their cards (Seed/member.json): check-in by card or phone, the member list,
    /// registration, consumption records, the payment password, member payment and the mobile
    /// barcode payment that pays a member's mobile share.
    /// </summary>
    public partial class FenneVexServer
    {
        /// <summary>Finds a member by card (printed or account number) or, without one, by phone.</summary>
        private JObject FindMember(string cardNum, string tel)
        {
            return Table("memberAccounts").Children<JObject>().FirstOrDefault(m => cardNum.Length > 0
                ? (string)m["cardnum"] == cardNum || (string)m["true_cardnum"] == cardNum
                : tel.Length > 0 && (string)m["tel"] == tel);
        }

        private JObject MemberById(int id)
        {
            JObject member = Table("memberAccounts").Children<JObject>().FirstOrDefault(m => (int)m["id"] == id);
            if (member == null)
            {
                throw new ApiException(NotFound, "会员不存在");
            }
            return member;
        }

        /// <summary>The member as the till sees it: with the card's name and type, status, days left, shop.</summary>
        private JObject MemberView(JObject member)
        {
            JObject view = (JObject)member.DeepClone();
            view.Remove("password");
            JObject card = Table("memberCardTypes").Children<JObject>().FirstOrDefault(c => (string)c["cardid"] == (string)member["cardid"]);
            view["cardname"] = card == null ? string.Empty : (string)card["cardname"];
            view["cardtype"] = card == null ? string.Empty : (string)card["cardtype"];
            int end;
            view["status"] = int.TryParse((string)member["mem_expiredate"], out end) && end < Now() ? 2 : 1;
            view["expiredays"] = int.TryParse((string)member["expiredate"], out end) ? Math.Max(0, (end - Now()) / 86400) : 0;
            view["companyname"] = (string)State["shop"]?["name"] ?? string.Empty;
            return view;
        }

        private static decimal MoneyParam(Dictionary<string, string> p, string name)
        {
            decimal value;
            return decimal.TryParse(Param(p, name), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>Looks a member up; type 1 is a check-in, recorded with its time.</summary>
        [Route("/api/member/scan")]
        private object ScanMember(Dictionary<string, string> p)
        {
            if (Param(p, "cardnum").Length == 0 && Param(p, "tel").Length == 0)
            {
                throw new ApiException(BadRequest, "请输入会员卡号或手机号");
            }
            lock (Sync)
            {
                JObject member = FindMember(Param(p, "cardnum"), Param(p, "tel"));
                if (member == null)
                {
                    throw new ApiException(NotFound, "会员不存在");
                }
                if (IntParam(p, "type", 0) == 1)
                {
                    member["lastscantime"] = Now().ToString();
                    Table("memberCheckIns").Add(new JObject { ["member_id"] = member["id"], ["cardnum"] = member["cardnum"], ["addtime"] = Now() });
                }
                return MemberView(member);
            }
        }

        [Route("/api/member/list")]
        private object MemberList(Dictionary<string, string> p)
        {
            string cardId = Param(p, "cardid"), keyword = Param(p, "keyword");
            lock (Sync)
            {
                var members = Table("memberAccounts").Children<JObject>()
                    .Where(m => cardId.Length == 0 || (string)m["cardid"] == cardId)
                    .Where(m => keyword.Length == 0 || new[] { "cardnum", "true_cardnum", "tel", "truename" }.Any(f => ((string)m[f] ?? string.Empty).Contains(keyword)))
                    .OrderByDescending(m => (int)m["id"]).Select(MemberView);
                return PageOf(members, IntParam(p, "page", 1), IntParam(p, "pagesize", 14));
            }
        }

        [Route("/api/member/detail")]
        private object MemberDetail(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject member = Param(p, "cardnum").Length > 0 ? FindMember(Param(p, "cardnum"), string.Empty) : MemberById(IntParam(p, "id"));
                if (member == null)
                {
                    throw new ApiException(NotFound, "会员不存在");
                }
                return MemberView(member);
            }
        }

        [Route("/api/member/cards")]
        private object MemberCards(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return Table("memberCardTypes").DeepClone();
            }
        }

        /// <summary>A new member on a card of the shop's; the card number is made up when none is given.</summary>
        [Route("/api/member/register")]
        private object RegisterMember(Dictionary<string, string> p)
        {
            string name = Param(p, "truename").Trim(), tel = Param(p, "tel").Trim(), cardNum = Param(p, "cardnum").Trim();
            if (name.Length == 0)
            {
                throw new ApiException(BadRequest, "请输入会员姓名");
            }
            if (tel.Length == 0)
            {
                throw new ApiException(BadRequest, "请输入手机号");
            }
            lock (Sync)
            {
                JArray members = Table("memberAccounts");
                JObject card = Table("memberCardTypes").Children<JObject>().FirstOrDefault(c => (string)c["cardid"] == Param(p, "cardid"));
                if (card == null)
                {
                    throw new ApiException(BadRequest, "请选择会员卡类型");
                }
                if (FindMember(string.Empty, tel) != null)
                {
                    throw new ApiException(BadRequest, "该手机号已注册");
                }
                if (cardNum.Length > 0 && FindMember(cardNum, string.Empty) != null)
                {
                    throw new ApiException(BadRequest, "该卡号已存在");
                }
                int id = members.Children<JObject>().Select(m => (int)m["id"]).DefaultIfEmpty(0).Max() + 1;
                cardNum = cardNum.Length > 0 ? cardNum : (80010000 + id).ToString();
                JObject member = new JObject
                {
                    ["id"] = id, ["cardnum"] = cardNum, ["true_cardnum"] = cardNum, ["truename"] = name, ["tel"] = tel,
                    ["sex"] = IntParam(p, "sex", 0), ["level"] = "普通会员", ["portrait"] = string.Empty, ["remarks"] = Param(p, "remarks"),
                    ["mem_expiredate"] = string.Empty, ["lastscantime"] = string.Empty, ["money"] = 0m, ["freemoney"] = 0m, ["avail_score"] = 0,
                    ["nopwd"] = Param(p, "password").Length == 0 ? 1 : 0, ["password"] = Param(p, "password"), ["cardid"] = card["cardid"],
                    ["expiredate"] = "永不过期", ["avail_times"] = card["times"] ?? 0, ["avail_periods"] = card["periods"] ?? string.Empty
                };
                members.Add(member);
                return MemberView(member);
            }
        }

        [Route("/api/member/records")]
        private object MemberRecords(Dictionary<string, string> p)
        {
            string keyword = Param(p, "keyword");
            lock (Sync)
            {
                var records = Table("memberRecords").Children<JObject>()
                    .Where(r => keyword.Length == 0 || new[] { "cardnum", "tel", "truename" }.Any(f => ((string)r[f] ?? string.Empty).Contains(keyword)))
                    .OrderByDescending(r => (int)r["addtime"]);
                return PageOf(records, IntParam(p, "page", 1), IntParam(p, "pagesize", 14));
            }
        }

        /// <summary>The member's payment password, compared as MD5.</summary>
        [Route("/api/member/checkpwd")]
        private object CheckMemberPassword(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                if ((string)MemberById(IntParam(p, "member_id"))["password"] != Param(p, "password"))
                {
                    throw new ApiException(BadRequest, "密码错误");
                }
                return null;
            }
        }

        /// <summary>
        /// A member's consumption: the shares must add up to the discounted amount, the balance
        /// share is taken from Money and then Freemoney, a mobile share needs its paid order.
        /// </summary>
        [Route("/api/member/pay")]
        private object PayMember(Dictionary<string, string> p)
        {
            decimal balance = MoneyParam(p, "balance"), cash = MoneyParam(p, "cash"), mobile = MoneyParam(p, "mobile");
            lock (Sync)
            {
                JObject member = MemberById(IntParam(p, "member_id"));
                decimal money = (decimal)member["money"], free = (decimal)member["freemoney"];
                if (balance + cash + mobile != MoneyParam(p, "disc_amount") || balance < 0 || cash < 0 || mobile < 0)
                {
                    throw new ApiException(BadRequest, "支付金额与消费金额不匹配");
                }
                if (balance > money + free)
                {
                    throw new ApiException(BadRequest, "余额不足");
                }
                JObject mobileOrder = Table("memberMobilePays").Children<JObject>().FirstOrDefault(o => (string)o["orderid"] == Param(p, "orderid"));
                if (mobile > 0 && (mobileOrder == null || (int)mobileOrder["paystatus"] != 1 || (decimal)mobileOrder["amount"] != mobile || mobileOrder["member_id"] != null))
                {
                    throw new ApiException(BadRequest, "移动支付订单无效");
                }
                if (mobileOrder != null)
                {
                    mobileOrder["member_id"] = member["id"];
                }
                member["money"] = money - Math.Min(balance, money);
                member["freemoney"] = free - (balance - Math.Min(balance, money));
                Table("memberRecords").Add(new JObject
                {
                    ["member_id"] = member["id"], ["cardnum"] = member["cardnum"], ["truename"] = member["truename"], ["tel"] = member["tel"],
                    ["amount"] = MoneyParam(p, "amount"), ["disc_amount"] = MoneyParam(p, "disc_amount"), ["balance"] = balance, ["cash"] = cash,
                    ["mobile"] = mobile, ["paytype"] = IntParam(p, "paytype", 0), ["orderid"] = Param(p, "orderid"), ["notes"] = Param(p, "notes"), ["addtime"] = Now()
                });
                return MemberView(member);
            }
        }

        /// <summary>Charges a customer's payment code (the digits of the wallet's barcode) and records the paid order.</summary>
        [Route("/api/mobilepay/barcode")]
        private object MobileBarcodePay(Dictionary<string, string> p)
        {
            decimal amount = MoneyParam(p, "amount");
            if (amount <= 0)
            {
                throw new ApiException(BadRequest, "支付金额错误");
            }
            if (!Regex.IsMatch(Param(p, "auth_code"), @"^\d{16,24}$"))
            {
                throw new ApiException(BadRequest, "付款码无效");
            }
            lock (Sync)
            {
                JArray orders = Table("memberMobilePays");
                JObject order = new JObject { ["orderid"] = "MP" + Now() + (orders.Count + 1).ToString("D4"), ["amount"] = amount, ["auth_code"] = Param(p, "auth_code"), ["paystatus"] = 1, ["addtime"] = Now() };
                orders.Add(order);
                return order;
            }
        }
    }
}
