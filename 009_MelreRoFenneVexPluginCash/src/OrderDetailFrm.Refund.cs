/*
 * Runs a refund for the order shown in the detail form. It first checks the staff credentials
 * given in the refund dialog, then picks the merchant service code for the refund call and sends
 * the refund. If the call returns status "10000", it polls the refund query once a second until
 * the query reports refund_status "1" or the attempts run out. When the refund call answers
 * SUCCESS, it reloads or rebuilds the local order record, works out the refunded and remaining
 * amounts, saves the record and makes it the form's current order. Every user-facing update goes
 * through Invoke onto the form's thread, and UpdateCarInfo finally receives the current order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public partial class OrderDetailFrm : Form
    {
        /// <summary>
        /// Parameters come from the refund dialog's button: shopAccount and shopPassword are
        /// checked through NewStaffLogin, while refundMoney and reason go to NewRefund and onto the
        /// record. The polling loop sleeps on the calling thread, so after a sent refund the method
        /// blocks for up to RefundWaitTime seconds.
        /// </summary>
        private void FrmCashRefund_btnClick(object sender, EventArgs e, string shopAccount, string shopPassword, float refundMoney, decimal moneyOff, string reason)
        {
            string merchantCode = String.Empty;
            string merchantTotal = String.Empty;
            string addTime = String.Empty;
            string employee = String.Empty;
            // An empty or null login reply leaves isAuthorized false, and only a blank account and
            // password together still let the refund go ahead.
            string strResult = _userService.NewStaffLogin(shopAccount, shopPassword, "");
            bool isAuthorized = false;
            if (!String.IsNullOrEmpty(strResult))
            {
                dynamic obj = JsonHelper.Deserialize<dynamic>(strResult);
                dynamic message = obj.message;
                dynamic job = obj.job;
                bool bResult = true;
                // For any job value other than 2, the comma-separated rule_id must contain "3". A
                // job of 2 skips the rule check and needs only the SUCCESS message.
                if (job != 2)
                {
                    dynamic ruleId = obj.rule_id;
                    if (ruleId != null && ruleId.Value != "")
                    {
                        string rules = ruleId.Value;
                        // With a comma after the first character the list is scanned: each entry
                        // other than "3" sets the flag false, and a "3" sets it true and stops the
                        // scan. So "1,3" passes and "1,2" fails, while a single value passes only
                        // if it is exactly "3".
                        if (rules.IndexOf(",") > 0)
                        {
                            foreach (string rule in rules.Split(','))
                            {
                                if (rule == "3")
                                {
                                    bResult = true;
                                    break;
                                }
                                bResult = false;
                            }
                        }
                        else if (rules != "3")
                        {
                            bResult = false;
                        }
                    }
                    else
                    {
                        bResult = false;
                    }
                }
                if (message == "SUCCESS" && bResult)
                {
                    // mid becomes the employee passed to NewRefund; without a login it stays
                    // empty.
                    employee = obj.mid;
                    isAuthorized = true;
                }
            }

            // Proceeds when the login passed, or when both account and password were left blank,
            // in which case employee is sent empty.
            if (isAuthorized || (String.IsNullOrEmpty(shopAccount) && String.IsNullOrEmpty(shopPassword)))
            {
                if (_model.Payment == "cash")
                {
                    // Cash orders use a fixed service name and need no order lookup.
                    merchantCode = "refund.order";
                }
                else
                {
                    // Other payments look the order up to find the service it was paid through. If
                    // the lookup's message or status does not match, merchantCode stays empty and
                    // the refund is still sent with it.
                    string strDetail = _cashService.NewGetOrderDetailByOrderId(_model.OrderId, PayTypeEnum.none, "", "", "", "");

                    dynamic objDetail = JsonHelper.Deserialize(strDetail);
                    dynamic lists = objDetail.lists;
                    dynamic detailMessage = objDetail.message;
                    dynamic detailStatus = objDetail.status;
                    List<dynamic> orderList = lists.ToObject<List<dynamic>>();
                    if (detailMessage == "SUCCESS" && detailStatus == "10000")
                    {
                        dynamic FirstDynamic = orderList.Where(name => name.orderid == _model.OrderId).FirstOrDefault();
                        dynamic midi = FirstDynamic.service;
                        if (!String.IsNullOrEmpty((string)midi))
                        {
                            // Keeps the first two dot-separated parts of the payment service and
                            // appends refund_order, so "a.b.c" becomes "a.b.refund_order". The
                            // service needs at least two parts for strAry[1].
                            String[] strAry = midi.ToString().Split('.');
                            merchantCode = strAry[0] + "." + strAry[1] + "." + "refund_order";
                        }
                        else if (RegexUtil.IsNumber(_model.Bank_Type))
                        {
                            // With no service on the order, a numeric Bank_Type is first turned
                            // into its name by GetBankTypeName, and the raw Payment becomes the
                            // middle part.
                            merchantCode = StrUtil.GetBankTypeName(_model.Bank_Type) + "." + _model.Payment + "." + "refund_order";
                        }
                        else
                        {
                            // A non-numeric Bank_Type is used as it is, with Payment mapped
                            // through m_payment.
                            merchantCode = _model.Bank_Type + "." + m_payment(_model.Payment) + "." + "refund_order";
                        }
                    }
                }

                merchantTotal = _model.TradeNo;
                addTime = _model.AddTime.ToString();
                // The refund request carries the resolved merchantCode, the trade number, the
                // order's add time as text and the GUID held in GlobalCacheService.
                string employeeMachineCode = _cashService.NewRefund(_model.OrderId, refundMoney, reason, employee, GetPayTypeEnum(_model.Payment), merchantCode, merchantTotal, addTime, GlobalCacheService.Instance.GuidValue);

                dynamic objRefund = JsonHelper.Deserialize<dynamic>(employeeMachineCode);

                dynamic mess = objRefund.message;

                string status = objRefund.status;

                List<dynamic> ifs = null;
                //调用查询退款接口(因为树莓派端需要时间去查询订单，所以需要先等一段时间再查询)
                ResultModel<dynamic> resmodel = new ResultModel<dynamic>();
                // Polling happens only when the refund call returns status "10000". Otherwise ifs
                // stays null and resmodel keeps its default, and the later handling falls to the
                // checks on resmodel.
                if (status == "10000")
                {
                    // RefundWaitTime is the number of query attempts, one second apart; zero or
                    // less means no query is made.
                    int iTime = GlobalCacheService.Instance.ProgramConfig.RefundWaitTime;
                    if (_model != null)
                    {
                        while (iTime > 0)
                        {
                            if (_model.Payment == "cash")
                            {
                                // Cash refunds are queried with the fixed query.refund service,
                                // and other payments use the name that service_convent derives
                                // from Payment and Bank_Type.
                                resmodel = _cashService.GetNewCashQuery_Refund("query.refund", GlobalCacheService.Instance.ProgramConfig.Key, _model.OrderId, GlobalCacheService.Instance.ProgramConfig.SecretKey, "", "");
                            }
                            else
                            {
                                resmodel = _cashService.GetNewQuery_Refund(service_convent(_model.Payment, _model.Bank_Type), GlobalCacheService.Instance.ProgramConfig.Key, _model.OrderId, GlobalCacheService.Instance.ProgramConfig.SecretKey, "", "");
                            }

                            if (resmodel.Result == ResultCode.Success)
                            {
                                // ifs keeps the data of the latest successful query and is read
                                // again after the loop to choose the message shown.
                                ifs = resmodel.Data as List<dynamic>;
                                if (ifs.Count > 0)
                                {
                                    if (ifs[0].refund_status == "1") //退款成功
                                    {
                                        break;
                                    }
                                }
                            }
                            // Each attempt costs one unit of iTime whether or not data came back,
                            // and pending UI messages are pumped on the form's thread before the
                            // one-second wait.
                            iTime--;
                            this.Invoke(new Action(() =>
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }));

                            System.Threading.Thread.Sleep(1000);//等待1秒钟
                        }
                    }
                }

                // The refund call's own message decides whether the local record is updated; the
                // polled refund_status only chooses what the user is told.
                if (mess == "SUCCESS")
                {
                    // The stored order item is reused when present. Otherwise it is rebuilt from a
                    // fresh detail lookup, with the second dot-separated part of the refund's
                    // service as the payment used to select it.
                    OrderItem orderItem = _cashWaterService.GetOrderItemByOrderId(_model.OrderId);
                    if (orderItem == null)
                    {
                        orderItem = new OrderItem();
                        string service = objRefund.service;
                        orderItem.Payment = service.Split('.')[1].ToString();
                        String str = _cashService.NewGetOrderDetailByOrderId(_model.OrderId, GetPayTypeEnum(orderItem.Payment), "", "", "", "");
                        dynamic objstr = JsonHelper.Deserialize(str);
                        if (objstr != null)
                        {
                            if (objstr.status == "10000")
                            {
                                if (objstr.lists != null)
                                {
                                    dynamic info = ((List<dynamic>)objstr.lists.ToObject<List<dynamic>>()).FirstOrDefault();
                                    // Cash orders get PayType 2 and fixed buyer and remark texts.
                                    // Other orders copy trade number, coupon, pay type, buyer,
                                    // bank name and remarks from the lookup.
                                    if (info.m_paytype == "cash")
                                    {
                                        orderItem.PayType = 2;
                                        orderItem.Buyer_Account = "现金支付";
                                        orderItem.Remarks = "现金消费";
                                    }
                                    else
                                    {
                                        orderItem.TradeNo = info.trade_no;
                                        orderItem.CouponDiscount = float.Parse(info.coupon_fee.ToString());
                                        orderItem.PayType = int.Parse(info.paytype.ToString());
                                        orderItem.Buyer_Account = info.buyer_account;
                                        orderItem.Bank_Type = StrUtil.GetBankTypeName(info.bank_type.ToString());
                                        orderItem.Remarks = info.remarks;
                                    }
                                    // PayMoney and TotalMoney both take paymoney, and Payment is
                                    // replaced by the name of m_paytype, so the value taken from
                                    // the service only selected the lookup.
                                    orderItem.PayMoney = float.Parse(info.paymoney.ToString());
                                    orderItem.PayTime = int.Parse(info.paytime.ToString());
                                    orderItem.ShopName = info.shopname;
                                    orderItem.PayStatus = int.Parse(info.paystatus.ToString());
                                    orderItem.AddTime = int.Parse(info.order_time.ToString());
                                    orderItem.Payment = StrUtil.GetBankTypeName(info.m_paytype.ToString());
                                    orderItem.Company = info.company.ToString();
                                    orderItem.NickName = info.nickname.ToString();
                                    orderItem.StoreDiscount = float.Parse(info.storediscount.ToString());
                                    orderItem.TotalMoney = float.Parse(info.paymoney.ToString());
                                }
                            }
                        }
                    }

                    // The refund reply sets order id, refund flag, amount and time, whether the
                    // record was loaded or rebuilt.
                    orderItem.OrderId = objRefund.orderid.Value.ToString();
                    orderItem.Is_Refund = int.Parse(objRefund.is_refund.Value.ToString());
                    // oldRefundMoney holds what was refunded before. From here until the total is
                    // formed below, RefundMoney holds only this refund.
                    float oldRefundMoney = orderItem.RefundMoney.HasValue ? orderItem.RefundMoney.Value : 0f;
                    orderItem.RefundMoney = float.Parse(objRefund.refundmoney.Value.ToString());
                    orderItem.RefundTime = int.Parse(objRefund.refundtime.Value.ToString());

                    orderItem.Reason = reason;
                    // With a coupon discount, the remainder is recomputed as PayMoney minus
                    // earlier and current refunds, e.g. 50 − 10 − 15 = 25.00. Otherwise this
                    // refund is subtracted from the stored Pri_Paymoney. Both results pass through
                    // decimal and "F2" to keep two decimals.
                    if (orderItem.CouponDiscount != float.Parse("0") && orderItem.CouponDiscount > float.MinValue)
                    {
                        orderItem.Pri_Paymoney = float.Parse(Convert.ToDecimal(orderItem.PayMoney - oldRefundMoney - orderItem.RefundMoney).ToString("F2"));
                    }
                    else
                    {
                        orderItem.Pri_Paymoney = float.Parse(Convert.ToDecimal(orderItem.Pri_Paymoney - orderItem.RefundMoney).ToString("F2"));
                    }
                    // RefundNum counts refund operations on the order, one per SUCCESS reply.
                    orderItem.RefundNum += 1;

                    // The last polled refund_status picks the message: "0" and "2" show a message
                    // box. "1" prints the refund slip with the record, whose RefundMoney is still
                    // this refund's amount.
                    if (ifs != null && ifs.Count > 0)
                    {
                        if (ifs[0].refund_status == "0") //处理中
                        {
                            this.Invoke(new Action(() => //显示提示
                            {
                                this.labRunMessge.Text = "退款处理中, 请稍后更新订单状态";
                                System.Windows.Forms.Application.DoEvents();
                                LFMessageBox.Show("退款处理中, 请稍后更新订单状态。", "提示", MessageBoxButtons.OK);
                            }));
                        }
                        else if (ifs[0].refund_status == "1") //退款成功
                        {
                            this.Invoke(new Action(() => //显示提示
                            {
                                this.labRunMessge.Text = "退款成功！";
                                System.Windows.Forms.Application.DoEvents();
                            }));
                            this.PrintDataInfo(orderItem, "已退款", "已退款"); //打印退款信息
                        }
                        else if (ifs[0].refund_status == "2") //退款失败
                        {
                            this.Invoke(new Action(() => //显示提示
                            {
                                this.labRunMessge.Text = "退款失败, 请稍后再试";
                                System.Windows.Forms.Application.DoEvents();
                                LFMessageBox.Show("退款失败, 请稍后再试。", "提示", MessageBoxButtons.OK);
                            }));
                        }
                    }
                    else if (resmodel.Message == "退款处理中，点击更新状态更新退款信息")
                    {
                        // With no query data, this exact query message is treated as still
                        // processing.
                        this.Invoke(new Action(() => //显示提示
                        {
                            this.labRunMessge.Text = "退款处理中, 请稍后更新订单状态";
                            System.Windows.Forms.Application.DoEvents();
                            LFMessageBox.Show("退款处理中, 请稍后更新订单状态。", "提示", MessageBoxButtons.OK);
                        }));
                    }
                    else
                    {
                        // Any other query outcome, including the default result when no query ran,
                        // is shown through ShowInfoOrHideInfo.
                        this.Invoke(new Action(() => //显示错误信息
                        {
                            ShowInfoOrHideInfo(resmodel, labRunMessge);
                        }));
                    }

                    // RefundMoney becomes the running total, e.g. 10 earlier plus 15 now gives 25.
                    // This total is what is saved, announced and kept in _model.
                    orderItem.RefundMoney = oldRefundMoney + orderItem.RefundMoney;

                    //更新本地订单状态
                    if (_model.OrderId == objRefund.orderid.Value)
                    {
                        // The record is saved locally only when the reply's order id equals the
                        // current order's id; _model is replaced by the new record either way.
                        UpdateLocalDBDataInfo2(orderItem);
                    }

                    _model = orderItem;
                    // The amount is announced only when the sound effect is enabled and
                    // UseCashSoundAndMoney is nonzero. The play list is cleared before the refund
                    // clip and the spoken amount are queued.
                    if (GlobalCacheService.Instance.ProgramConfig.UseCashSoundEffect == true && GlobalCacheService.Instance.ProgramConfig.UseCashSoundAndMoney != 0)
                    {
                        this.Invoke(new Action(() =>
                        {
                            _soundPlay.Clear();
                            _soundPlay.Add("refund pos2.wav");
                            _soundPlay.ComputeMoneyToVoice(orderItem.RefundMoney.Value, SoundType.退款);
                            _soundPlay.Start();
                        }));

                    }
                    // The status label is emptied at the end of a SUCCESS refund, after any
                    // message shown above.
                    this.Invoke(new Action(() =>
                    {
                        labRunMessge.Text = "";
                        System.Windows.Forms.Application.DoEvents();
                    }));
                }
                else
                {
                    // A refund reply other than SUCCESS leaves the local record and _model
                    // unchanged and shows the reply's message.
                    this.Invoke(new Action(() => //显示提示
                    {
                        this.labRunMessge.Text = "退款失败, 请稍后再试";
                        System.Windows.Forms.Application.DoEvents();
                        LFMessageBox.Show("退款处理失败！" + (string)mess, "提示", MessageBoxButtons.OK);
                    }));
                }

                // Runs for either refund outcome, handing UpdateCarInfo the current _model: the
                // new record after SUCCESS, the original order otherwise.
                this.Invoke(new Action(() => //刷新订单数据
                {
                    if (UpdateCarInfo != null)//刷新会员接口
                    {
                        UpdateCarInfo(_model);
                    }
                }));
            }
            else
            {
                // Reached when the login failed or the staff lacks rule "3", and the credentials
                // were not both blank; no refund is sent.
                this.Invoke(new Action(() => //显示提示
                {
                    this.labRunMessge.Text = "无权限或者授权失败！";
                    System.Windows.Forms.Application.DoEvents();
                    LFMessageBox.Show("无权限或者授权失败！", "提示", MessageBoxButtons.OK);
                }));
            }
        }
    }
}
