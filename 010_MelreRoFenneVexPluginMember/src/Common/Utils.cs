using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Controls;
using MelreRo.FenneVex.Plugin.Member.Enum;

namespace MelreRo.FenneVex.Plugin.Member.Common
{
    public static class Utils
    {
        public static string GetMemberStatus(int status)
        {
            return status == 1 ? "正常" : status == 2 ? "已过期" : "未知";
        }

        public static string GetMemberPayTypeInfo(MemberPayTypeEnum payType)
        {
            switch (payType)
            {
                case MemberPayTypeEnum.Other:
                    return "余额支付";
                case MemberPayTypeEnum.Cash:
                    return "现金支付";
                default:
                    return "移动支付";
            }
        }

        /// <summary>
        /// Lets only an amount be typed into the box: digits, one point and backspace. The action
        /// runs first (the callers clear their message with it).
        /// </summary>
        public static void CheckInputKeyChar(object sender, Action action, KeyPressEventArgs e)
        {
            action?.Invoke();
            var textBox = sender as TextBox;
            bool isPoint = e.KeyChar == '.' && textBox != null && !textBox.Text.Contains(".");
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '\b' || isPoint);
        }

        /// <summary>
        /// The on-screen number keyboard at the screen location; what is entered there replaces
        /// the box's text when confirmed. keyboardType "0" is the number keyboard (the only one).
        /// </summary>
        public static void ShowKeyboardDialog(TextBox textBox, Point location, string keyboardType, string title)
        {
            using (var keyboard = new NumKeyboardFrm(textBox.Text, title) { StartPosition = FormStartPosition.Manual, Location = location, TopMost = true })
            {
                if (keyboard.ShowDialog(textBox.FindForm()) == DialogResult.OK)
                {
                    textBox.Text = keyboard.Value;
                }
            }
        }

        /// <summary>
        /// Books the member's payment with the back-end: the balance share is taken from the
        /// member, cash and the paid mobile order (orderId) are recorded with it. resultMoney (the
        /// balance the till expects afterwards) is not sent: the back-end works it out itself.
        /// </summary>
        public static bool PayOrder(IMemberService memberService, MemberInfo memberInfo, TempPayOrder tempPayOrder, decimal yuEMoney, decimal money, string notes, decimal mMoney, PayTypeEnum payType, string orderId, string resultMoney)
        {
            var rspModel = memberService.PayOrder(memberInfo, tempPayOrder, yuEMoney, money, mMoney, notes, payType, orderId);
            if (rspModel.Result != ResultCode.Success)
            {
                MelreRo.FenneVex.Common.LogUtil.ErrorLog("会员消费失败：" + rspModel.Message);
                return false;
            }
            return true;
        }
    }
}
