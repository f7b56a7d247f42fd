using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using Newtonsoft.Json.Linq;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 结算记录 (the rest is in AccountRecordFrm.cs): the settlements kept in the program's Data
    /// folder, a page at a time.
    /// </summary>
    public partial class AccountRecordFrm : Form
    {
        private ICashWaterService CashSvc = new CashService(new OrderRepository(new CommonResultRepository()), new OrderRepository(new CommonResultRepository()), new WinformNotifyService());

        /// <summary>
        /// Shows a page of settlements in the grid, and the count and amount of the whole date range.
        /// </summary>
        private void BindAccountData(int index, JArray accountData)
        {
            _accountBindingSource.DataSource = accountData.ToObject<List<SettlementItem>>();
            pager.PageIndex = index;
            pager.HasNextPage = accountData.Count == pageSize;
            label1.Text = string.Format("共 {0} 条记录", totalSize);
            label3.Text = string.Format("实收合计：{0:F2} 元", totalMoney);
        }

        private void pager_PageChanged(object sender, EventArgs e)
        {
            ReqSearchPageIndex(pager.PageIndex);
        }

        private void dgvAccount_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is int && (dgvAccount.Columns[e.ColumnIndex] == colStartTime || dgvAccount.Columns[e.ColumnIndex] == colEndTime))
            {
                e.Value = UnixTimeUtil.UnixTimeToDateTime((int)e.Value);
                e.FormattingApplied = true;
            }
            else if (e.Value is int && dgvAccount.Columns[e.ColumnIndex] == colPrintStatus)
            {
                e.Value = (int)e.Value == 1 ? "已打印" : "未打印";
                e.FormattingApplied = true;
            }
        }

        private void DoClose()
        {
            this.Close();
        }
    }
}
