/*
 * Refreshes one order's details when the user clicks the update label. A flag stops a second click
 * while a lookup is running. The remote lookup runs on a background task, and the form is redrawn
 * through Invoke when it ends. The task fetches the order's JSON through _cashService and may
 * start status polling or a refund query. It maps the first entry of "lists" into an OrderItem,
 * saves it through _cashWaterService and replaces _model. The continuation runs however the task
 * ends, so the flag is reset and the form is redrawn even when the task throws.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class OrderDetailFrm : Form
    {
		private void lblUpdateOrderInfor_Click(object sender, EventArgs e)
		{
			if (IsEndUpdateOrderInfor)																									//如果可以点击更新流水信息
			{
				IsEndUpdateOrderInfor = false;																							//把可以点击的变量设置为假，防止用户在一次获取没结束的时候进行点击
				labRunMessge.Text = "正在获取更新，请稍后……";																				//告诉用户正在更新
				// Lets the status text paint before the background work starts.
				global::System.Windows.Forms.Application.DoEvents();																	//触发消息队列

				//*****以下为开线程执行流水更新操作*****************************************************************
				System.Threading.Tasks.Task innerTask = System.Threading.Tasks.Task.Factory.StartNew(new System.Action(delegate()
				{
					string payType = _model.Payment;
					Domain.Enum.PayTypeEnum payEnum = CashPlugInFrm.GetPayTypeEnum(payType);
					var getstr = _cashService.NewGetOrderDetailByOrderId(_model.OrderId, payEnum, "", "", "", "");														//获取最新的订单查询返回字符串
					var myQrResult = JsonHelper.Deserialize(getstr);																								//反序列化为动态类
					dynamic myQrResulttrade_sate = myQrResult.status;																										//交易状态
					// Each of these three lines converts "lists" again and reads its first
					// element: paystatus here, the whole entry next, then is_refund.
					dynamic myQrResultresult_code = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.List<dynamic>)myQrResult.lists.ToObject<System.Collections.Generic.List<dynamic>>()).paystatus;																	//交易详细状态
					dynamic DetailList = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.List<object>)myQrResult.lists.ToObject<System.Collections.Generic.List<object>>());								//调用扫码支付提供的数据类
					dynamic DetailList_is_refund = System.Linq.Enumerable.FirstOrDefault((System.Collections.Generic.List<dynamic>)myQrResult.lists.ToObject<System.Collections.Generic.List<dynamic>>()).is_refund;		//是否已经退款标记
					if (myQrResulttrade_sate == "10000")																					//如果调用流水查询接口成功
					{
						if (myQrResultresult_code != null)
						{
							// Comparing string forms lets a status sent as either a JSON number or
							// a JSON string match.
							if (myQrResultresult_code.ToString() == "0" || myQrResultresult_code.ToString() == "2")				//如果支付状态为未支付或支付中，那么执行轮询查询
							{
								String pay_url = DetailList.service.ToString();																	//获取支付提供方的域名
								// Keeps the first two dot-separated parts of the service name, so
								// "a.b.c" becomes "a.b.query_order".
								String url = pay_url.Split('.')[0] + "." + pay_url.Split('.')[1] + ".query_order";								//构造查询接口
								_cashService.NewWhileQuery_Order(url,_model.OrderId, GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);				//几秒查询一次订单
							}
							else if ((DetailList_is_refund != null) && (DetailList_is_refund.ToString() == "2"))		  //如果当前订单已退款，那么查询是否退款成功
							{
								_cashService.GetNewQuery_Refund("pay.comm.query_refund ",
									GlobalCacheService.Instance.ProgramConfig.Key,
									_model.OrderId,
									GlobalCacheService.Instance.ProgramConfig.SecretKey,
									"", "");
							}
						}
						dynamic orderDetail = myQrResult;
                        if (orderDetail != null)
                        {
						    // From here on, every field is read from this first entry rather than
						    // from the top-level result.
						    orderDetail = orderDetail.lists[0];					//取第一个订单状态
                        }
                        var item = new OrderItem();
						// Cash orders have no trade number, coupon or bank data, so those fields
						// are left unset and PayType is fixed at 2.
						if (orderDetail.m_paytype == "cash")
						{
							item.PayType = 2;
							item.Buyer_Account = "现金支付";
							item.Remarks = "现金消费";
						}
						else
						{
							item.TradeNo = orderDetail.trade_no;
							// These parses use the current culture's number format.
							item.CouponDiscount = float.Parse(orderDetail.coupon_fee.ToString());
							item.PayType = int.Parse(orderDetail.paytype.ToString());
							item.Buyer_Account = orderDetail.buyer_account;
							item.Bank_Type = StrUtil.GetBankTypeName(orderDetail.bank_type.ToString());
							item.Remarks = orderDetail.remarks;
							item.StoreDiscount = float.Parse(orderDetail.storediscount.ToString());
						}
						item.OrderId = orderDetail.orderid.ToString();
						item.PayMoney = float.Parse(orderDetail.paymoney.ToString());
						item.Pri_Paymoney = float.Parse(orderDetail.pri_paymoney.ToString());
						item.PayTime = int.Parse(orderDetail.paytime.ToString());
						item.ShopName = orderDetail.shopname;
						item.PayStatus = int.Parse(orderDetail.paystatus.ToString());
						item.AddTime = int.Parse(orderDetail.order_time.ToString());
						item.Payment = orderDetail.m_paytype.ToString();
						item.Is_Refund = int.Parse(orderDetail.is_refund.ToString());
						item.Company = orderDetail.company.ToString();
						item.NickName = orderDetail.nickname.ToString();
						item.RefundMoney = float.Parse(orderDetail.refundmoney.ToString());
						// TotalMoney takes the same paymoney value as PayMoney.
						item.TotalMoney = float.Parse(orderDetail.paymoney.ToString());

						//****更新数据库**************
						if (item != null)
						{
							_cashWaterService.UpdateOrderWaterItem(item);//更新订单流水
						}
						// Replacing _model means InitData, called in the continuation, shows the
						// refreshed values.
						_model = item;
					}
				}));
				//******************************************************************************************
				innerTask.ContinueWith(delegate(System.Threading.Tasks.Task tak)
				{
					// The continuation runs off the UI thread, so all control updates are sent
					// through Invoke.
					this.Invoke(new System.Action(delegate()
					{
						InitData();					//刷新界面
						lblName.Text = "订单详情(已更新)";
						// Clearing the guard lets the next click start a new update.
						IsEndUpdateOrderInfor = true;		//是否可以点击更新数据
						labRunMessge.Text = "";
						global::System.Windows.Forms.Application.DoEvents();
					}));		//线程完毕，应用到UI界面
				});
			}
		}
	}
}
