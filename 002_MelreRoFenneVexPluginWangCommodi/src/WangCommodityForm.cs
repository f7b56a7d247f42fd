/*
 * Submits a code for verification and shows a paged list of past verification records, both
 * through the WangCommodityService singleton. The work runs on background threads:
 * btnConfirm_Click starts DoVerifyGoods, and LoadVerifyRecords starts DoLoadRecords. Results come
 * back through service events, whose handlers move UI updates onto the UI thread with
 * InvokeAction. currentPage and totalPage are set only from a record-load result.
 * SetFormLblNumCtrText uses them to choose the numbers on the five page labels and which arrows
 * are enabled, then SetlblPageNumStatus highlights the label that matches currentPage. Event
 * subscriptions made in the constructor and in Load are removed in OnFormClosed, and colors are
 * reapplied whenever ColorService reports a change.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.WangCommodity
{
  /// <summary>
  ///旺商商品核销界面
  /// </summary>
  public partial class WangCommodityForm : BaseForm
  {
    /// <summary>
    /// 当前运行环境
    /// </summary>
    private IAppContext appContext;

    /// <summary>
    /// 核销线程
    /// </summary>
    private Thread threadVerifyGoods;

    /// <summary>
    /// 记录加载线程
    /// </summary>
    private Thread threadLoadRecords;

    /// <summary>
    /// 当前页数
    /// </summary>
    private int currentPage;

    /// <summary>
    /// 总页数
    /// </summary>
    private int totalPage;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="appContext">当前运行上下文</param>
    public WangCommodityForm(IAppContext appContext)
    {
      // This must run first so the controls exist; InitRecordListView reads the widths of the
      // designer header labels to size its columns.
      this.InitializeComponent();

      this.appContext = appContext;
      // The list columns take their widths from the labels in pnlVerifyGoodsRecordTitle, so the
      // cells line up under that custom header strip.
      this.InitRecordListView();
      this.InitControlColor();
      // This is subscribed here rather than in Load and is removed in OnFormClosed; otherwise the
      // singleton would keep a reference to the closed form.
      ColorService.Instance.OnAppColorChanged += this.Instance_OnAppColorChanged;
    }

    /// <summary>
    /// 界面加载
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void WangCommodityForm_Load(object sender, EventArgs e)
    {
      // Handlers are wired at Load time. The shared ControlCommStyle mouse handlers are attached
      // to both the settings label and the confirm button.
      this.lblSetting.Click += this.lblSetting_Click;
      this.lblSetting.MouseEnter += ControlCommStyle.ControlMouseEnter;
      this.lblSetting.MouseLeave += ControlCommStyle.ControlMouseLeave;
      this.lblSetting.MouseDown += ControlCommStyle.ControlMouseDown;
      this.lblSetting.MouseUp += ControlCommStyle.ControlMouseUp;

      this.btnConfirm.Click += this.btnConfirm_Click;
      this.btnConfirm.MouseEnter += ControlCommStyle.ControlMouseEnter;
      this.btnConfirm.MouseLeave += ControlCommStyle.ControlMouseLeave;
      this.btnConfirm.MouseDown += ControlCommStyle.ControlMouseDown;
      this.btnConfirm.MouseUp += ControlCommStyle.ControlMouseUp;

      // A right click on a selected row opens contextMenuStripRecords, whose two items reprint the
      // selected record's voucher.
      this.lvRecords.MouseClick += this.lvRecords_MouseClick;
      this.menuItemShop.Click += this.menuItemShop_Click;
      this.menuItemCustomer.Click += this.menuItemCustomer_Click;

      // Every arrow goes through LoadVerifyRecords. All five number labels share lblNumClick,
      // which takes the page number from the clicked label's text.
      this.lblFirst.Click += this.lblFirst_Click;
      this.lblLast.Click += this.lblLast_Click;
      this.lblPre.Click += this.lblPre_Click;
      this.lblNext.Click += this.lblNext_Click;
      this.lblNum1.Click += this.lblNumClick;
      this.lblNum2.Click += this.lblNumClick;
      this.lblNum3.Click += this.lblNumClick;
      this.lblNum4.Click += this.lblNumClick;
      this.lblNum5.Click += this.lblNumClick;

      // The code box gets focus; the designer sets btnConfirm as AcceptButton, so pressing Enter
      // submits the code.
      this.txtCode.Focus();
      // The handlers for these service events do their UI work through InvokeAction. They are
      // removed again in OnFormClosed.
      WangCommodityService.Instance.OnConfigChanged += this.Instance_OnConfigChanged;
      WangCommodityService.Instance.OnVerifyGoodsCompeleted += this.Instance_OnVerifyGoodsCompeleted;
      WangCommodityService.Instance.OnVerifyGoodsRecordLoadCompeleted += this.Instance_OnVerifyGoodsRecordLoadCompeleted;

      // The store name is filled in first, then page 1 is requested; LoadVerifyRecords does
      // nothing until the configuration has a pid and a shop id.
      this.RefreshInfo();
      this.LoadVerifyRecords(1);
    }

    /// <summary>
    /// 窗体关闭
    /// </summary>
    /// <param name="e">调用参数</param>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // These events are removed so the singletons stop holding this form and stop calling its
      // handlers after it closes.
      WangCommodityService.Instance.OnConfigChanged -= this.Instance_OnConfigChanged;
      WangCommodityService.Instance.OnVerifyGoodsCompeleted -= this.Instance_OnVerifyGoodsCompeleted;
      WangCommodityService.Instance.OnVerifyGoodsRecordLoadCompeleted -= this.Instance_OnVerifyGoodsRecordLoadCompeleted;
      ColorService.Instance.OnAppColorChanged -= this.Instance_OnAppColorChanged;
      base.OnFormClosed(e);
    }

    /// <summary>
    /// 点击页数
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblNumClick(object sender, EventArgs e)
    {
      // Blank labels, the "..." filler and the label already showing currentPage are all ignored,
      // so nothing reloads in those cases. For example, with currentPage 3, a click on the label
      // reading "3" does nothing; the check compares strings, so currentPage is formatted first.
      Label lblEvent = sender as Label;
      if (lblEvent != null && lblEvent.Text != "..." && !string.IsNullOrWhiteSpace(lblEvent.Text) && !this.currentPage.ToString().Equals(lblEvent.Text))
      {
        // Blank and "..." texts were excluded above, so the text is expected to be a page number
        // here.
        int pageNum = int.Parse(lblEvent.Text);
        this.LoadVerifyRecords(pageNum);
      }
    }

    /// <summary>
    /// 下一页
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblNext_Click(object sender, EventArgs e)
    {
      //跳转下一页
      if (this.currentPage + 1 >= 1 && this.currentPage + 1 <= this.totalPage)
      {
        // A next page is requested only while it is within totalPage; with totalPage 0 or 1
        // nothing happens.
        this.LoadVerifyRecords(this.currentPage + 1);
      }
    }

    /// <summary>
    /// 上一页
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblPre_Click(object sender, EventArgs e)
    {
      // This stops at page 1, so a click on page 1 does nothing.
      if (this.currentPage - 1 >= 1)
      {
        this.LoadVerifyRecords(this.currentPage - 1);
      }
    }

    /// <summary>
    /// 尾页
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblLast_Click(object sender, EventArgs e)
    {
      // No range check is done here; SetFormLblNumCtrText disables this label on the last page and
      // when there are one or zero pages.
      this.LoadVerifyRecords(this.totalPage);
    }

    /// <summary>
    /// 首页
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblFirst_Click(object sender, EventArgs e)
    {
      this.LoadVerifyRecords(1);
    }

    /// <summary>
    /// 设置按钮是否可用
    /// </summary>
    /// <param name="firstStatus"> 首页按钮</param>
    /// <param name="preSatus">上一页按钮</param>
    /// <param name="nextSatus">下一页按钮</param>
    /// <param name="lastStatus">尾页按钮</param>
    private void SetFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
    {
      // Every parameter defaults to false, so a call with no arguments disables all four arrows.
      this.lblFirst.Enabled = firstStatus;
      this.lblPre.Enabled = preSatus;
      this.lblNext.Enabled = nextSatus;
      this.lblLast.Enabled = lastStatus;
    }

    /// <summary>
    /// 设置按钮可用 设置具体样式
    /// </summary>
    private void SetFormLblNumCtrText()
    {
      // The container is re-enabled first because the zero-page case below disables it and must
      // not carry over into a later result.
      this.flowContainerNumber.Enabled = true;
      // On page 1, first and previous are off. The switch picks the labels from totalPage, and
      // each case returns so the branches below never run.
      if (this.currentPage == 1)
      {
        this.SetFormCtrEnabled(false, false, true, true);
        switch (this.totalPage)
        {
          // With no pages the labels reset to 1 to 5, but the whole pager and every arrow are
          // disabled.
          case 0:
            this.flowContainerNumber.Enabled = false;
            this.SetLblNumValue("1", "2", "3", "4", "5");
            this.SetFormCtrEnabled(false, false, false, false);
            return;

          // With a single page only "1" is shown, and no arrow can move anywhere.
          case 1:
            this.SetLblNumValue("1", string.Empty, string.Empty, string.Empty, string.Empty);
            this.SetFormCtrEnabled(false, false, false, false);
            return;

          case 2:
            this.SetLblNumValue("1", "2", string.Empty, string.Empty, string.Empty);
            return;

          case 3:
            this.SetLblNumValue("1", "2", "3", string.Empty, string.Empty);
            return;

          case 4:
            this.SetLblNumValue("1", "2", "3", "4", string.Empty);
            return;

          case 5:
            this.SetLblNumValue("1", "2", "3", "4", "5");
            return;

          // With more than five pages the labels show the first two and last two pages around a
          // filler; for totalPage 12 they read 1, 2, ..., 11, 12.
          default:
            this.SetLblNumValue("1", "2", "...", (this.totalPage - 1).ToString(), this.totalPage.ToString());
            return;
        }
      }

      // This is reached only when currentPage is not 1, so first and previous are enabled and next
      // and last are disabled.
      if (this.currentPage == this.totalPage)
      {
        this.SetFormCtrEnabled(true, true, false, false);
        // With more than five pages the labels become the last five pages, so totalPage 12 gives 8
        // to 12. With five or fewer pages, the labels keep the texts that page 1 already set.
        if (this.totalPage > 5)
        {
          string num1 = (this.currentPage - 4).ToString();
          string num2 = (this.currentPage - 3).ToString();
          string num3 = (this.currentPage - 2).ToString();
          string num4 = (this.currentPage - 1).ToString();
          string num5 = this.currentPage.ToString();
          this.SetLblNumValue(num1, num2, num3, num4, num5);
        }

        return;
      }

      // A middle page enables every arrow and, unless a label already shows the current page,
      // shifts the number labels so that it is shown.
      this.SetFormCtrEnabled(true, true, true, true);
      // On a middle page the labels shift only when none of them shows currentPage. Example with
      // totalPage 12 and labels 1, 2, ..., 11, 12: pressing next to page 3 makes SetPageNumNext
      // give 3, 4, ..., 11, 12, and SetPageNumPrev then leaves them alone because 3 is not below
      // 3.
      if (!Array.Exists(new[] { this.lblNum1, this.lblNum2, this.lblNum3, this.lblNum4, this.lblNum5 }, lbl => lbl.Text == this.currentPage.ToString()))
      {
        this.SetPageNumNext();
        this.SetPageNumPrev();
      }
    }

    /// <summary>
    /// 设置当前页的状态
    /// </summary>
    private void SetlblPageNumStatus()
    {
      // Blank and "..." labels fail to parse and stay 0. Only the first label whose number equals
      // currentPage is highlighted; if none matches, the colors stay as they are. At construction
      // currentPage is 0, so no branch matches.
      int num1 = 0;
      int.TryParse(this.lblNum1.Text.Trim(), out num1);
      int num2 = 0;
      int.TryParse(this.lblNum2.Text.Trim(), out num2);
      int num3 = 0;
      int.TryParse(this.lblNum3.Text.Trim(), out num3);
      int num4 = 0;
      int.TryParse(this.lblNum4.Text.Trim(), out num4);
      int num5 = 0;
      int.TryParse(this.lblNum5.Text.Trim(), out num5);
      Color foreColor = SystemColors.ActiveCaptionText;
      Color backColor = SystemColors.Control;
      Color normColor = ColorService.Instance.NormalColor;
      if (this.currentPage == num1)
      {
        // With zero pages the first label keeps the plain background, so page 1 does not look
        // selected in an empty pager.
        this.lblNum1.BackColor = this.totalPage == 0 ? backColor : normColor;
        this.lblNum1.ForeColor = backColor;
        this.lblNum2.ForeColor = this.lblNum3.ForeColor = this.lblNum4.ForeColor = this.lblNum5.ForeColor = foreColor;
        this.lblNum2.BackColor = this.lblNum3.BackColor = this.lblNum4.BackColor = this.lblNum5.BackColor = backColor;
      }
      else if (this.currentPage == num2)
      {
        this.lblNum2.BackColor = ColorService.Instance.NormalColor;
        this.lblNum2.ForeColor = backColor;
        this.lblNum1.ForeColor = this.lblNum3.ForeColor = this.lblNum4.ForeColor = this.lblNum5.ForeColor = foreColor;
        this.lblNum1.BackColor = this.lblNum3.BackColor = this.lblNum4.BackColor = this.lblNum5.BackColor = backColor;
      }
      else if (this.currentPage == num3)
      {
        this.lblNum3.BackColor = normColor;
        this.lblNum3.ForeColor = backColor;
        this.lblNum1.ForeColor = this.lblNum2.ForeColor = this.lblNum4.ForeColor = this.lblNum5.ForeColor = foreColor;
        this.lblNum2.BackColor = this.lblNum1.BackColor = this.lblNum4.BackColor = this.lblNum5.BackColor = backColor;
      }
      else if (this.currentPage == num4)
      {
        this.lblNum4.BackColor = ColorService.Instance.NormalColor;
        this.lblNum4.ForeColor = backColor;
        this.lblNum1.ForeColor = this.lblNum2.ForeColor = this.lblNum3.ForeColor = this.lblNum5.ForeColor = foreColor;
        this.lblNum2.BackColor = this.lblNum3.BackColor = this.lblNum1.BackColor = this.lblNum5.BackColor = backColor;
      }
      else if (this.currentPage == num5)
      {
        this.lblNum5.BackColor = normColor;
        this.lblNum5.ForeColor = backColor;
        this.lblNum1.ForeColor = this.lblNum2.ForeColor = this.lblNum3.ForeColor = this.lblNum4.ForeColor = foreColor;
        this.lblNum2.BackColor = this.lblNum3.BackColor = this.lblNum4.BackColor = this.lblNum1.BackColor = backColor;
      }
    }

    /// <summary>
    /// 根据点击上一页获取页码
    /// </summary>
    private void SetPageNumPrev()
    {
      // The labels shift only when currentPage lies to the left of the first label, for example
      // after pressing previous from the first shown page.
      int num1 = 0;
      int.TryParse(this.lblNum1.Text.Trim(), out num1);
      if (this.currentPage < num1)
      {
        // In the filler layout only the first two labels move down by one, so the last two pages
        // stay shown. For example, 3, 4, ..., 11, 12 becomes 2, 3, ..., 11, 12 when currentPage is
        // 2.
        if (this.lblNum3.Text == "...")
        {
          string num3 = !string.IsNullOrWhiteSpace(this.lblNum1.Text.Trim()) ? (int.Parse(this.lblNum1.Text) - 1).ToString() : string.Empty;
          string num4 = !string.IsNullOrWhiteSpace(this.lblNum2.Text.Trim()) ? (int.Parse(this.lblNum2.Text) - 1).ToString() : string.Empty;
          this.SetLblNumValue(num3, num4, this.lblNum3.Text, this.lblNum4.Text, this.lblNum5.Text);
        }
        else
        {
          // In the contiguous layout every non-blank label moves down by one, so 8 to 12 becomes 7
          // to 11 when currentPage is 7. Blank labels stay blank.
          string num5 = !string.IsNullOrWhiteSpace(this.lblNum1.Text.Trim()) ? (int.Parse(this.lblNum1.Text) - 1).ToString() : string.Empty;
          string num6 = !string.IsNullOrWhiteSpace(this.lblNum2.Text.Trim()) ? (int.Parse(this.lblNum2.Text) - 1).ToString() : string.Empty;
          string num7 = !string.IsNullOrWhiteSpace(this.lblNum3.Text.Trim()) ? (int.Parse(this.lblNum3.Text) - 1).ToString() : string.Empty;
          string num8 = !string.IsNullOrWhiteSpace(this.lblNum4.Text.Trim()) ? (int.Parse(this.lblNum4.Text) - 1).ToString() : string.Empty;
          string num9 = !string.IsNullOrWhiteSpace(this.lblNum5.Text.Trim()) ? (int.Parse(this.lblNum5.Text) - 1).ToString() : string.Empty;
          this.SetLblNumValue(num5, num6, num7, num8, num9);
        }
      }
    }

    /// <summary>
    /// 根据点击下一页改变页码
    /// </summary>
    private void SetPageNumNext()
    {
      // When currentPage is exactly four before the end, the filler is dropped and the labels
      // become five straight pages ending at totalPage. For example, with 12 pages, reaching page
      // 8 from 6, 7, ..., 11, 12 gives 8 to 12.
      if (this.totalPage - 4 == this.currentPage)
      {
        string num1 = !string.IsNullOrWhiteSpace(this.lblNum1.Text.Trim()) ? this.currentPage.ToString() : string.Empty;
        string num2 = !string.IsNullOrWhiteSpace(this.lblNum2.Text.Trim()) ? (this.currentPage + 1).ToString() : string.Empty;
        string num3 = !string.IsNullOrWhiteSpace(this.lblNum3.Text.Trim()) ? (this.currentPage + 2).ToString() : string.Empty;
        string num4 = !string.IsNullOrWhiteSpace(this.lblNum4.Text.Trim()) ? (this.currentPage + 3).ToString() : string.Empty;
        string num5 = !string.IsNullOrWhiteSpace(this.lblNum5.Text.Trim()) ? (this.currentPage + 4).ToString() : string.Empty;
        this.SetLblNumValue(num1, num2, num3, num4, num5);
        if (this.currentPage + 1 == int.Parse(this.lblNum1.Text))
        {
          this.lblNum1.BackColor = ColorService.Instance.NormalColor;
          this.lblNum1.ForeColor = SystemColors.Control;
          this.lblNum2.ForeColor = this.lblNum3.ForeColor = this.lblNum4.ForeColor = this.lblNum5.ForeColor = SystemColors.ActiveCaptionText;
          this.lblNum2.BackColor = this.lblNum3.BackColor = this.lblNum4.BackColor = this.lblNum5.BackColor = SystemColors.Control;
        }
      }
      else if (this.lblNum3.Text == "...")
      {
        // In the filler layout, once currentPage moves past the second label, the first two labels
        // become currentPage and currentPage+1 and the first is highlighted. For example, page 3
        // from 1, 2, ..., 11, 12 gives 3, 4, ..., 11, 12.
        if (this.currentPage > int.Parse(this.lblNum2.Text))
        {
          string num6 = !string.IsNullOrWhiteSpace(this.lblNum1.Text.Trim()) ? this.currentPage.ToString() : string.Empty;
          string num7 = !string.IsNullOrWhiteSpace(this.lblNum2.Text.Trim()) ? (this.currentPage + 1).ToString() : string.Empty;
          this.SetLblNumValue(num6, num7, this.lblNum3.Text, this.lblNum4.Text, this.lblNum5.Text);
          this.lblNum1.BackColor = ColorService.Instance.NormalColor;
          this.lblNum1.ForeColor = SystemColors.Control;
          this.lblNum2.ForeColor = this.lblNum3.ForeColor = this.lblNum4.ForeColor = this.lblNum5.ForeColor = SystemColors.ActiveCaptionText;
          this.lblNum2.BackColor = this.lblNum3.BackColor = this.lblNum4.BackColor = this.lblNum5.BackColor = SystemColors.Control;
          return;
        }
      }
    }

    /// <summary>
    /// 设置页码
    /// </summary>
    private void SetLblNumValue(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
    {
      // The defaults restore the designer layout of 1 to 5.
      this.lblNum1.Text = num1;
      this.lblNum2.Text = num2;
      this.lblNum3.Text = num3;
      this.lblNum4.Text = num4;
      this.lblNum5.Text = num5;
    }

    /// <summary>
    /// 配置变更
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void Instance_OnConfigChanged(object sender, EventArgs e)
    {
      // After a settings change, the store name is refreshed and the list reloads from page 1,
      // because the pid or shop may now be different.
      this.RefreshInfo();
      this.LoadVerifyRecords(1);
    }

    /// <summary>
    /// 加载记录
    /// </summary>
    private void LoadVerifyRecords(int pageNum = 1)
    {
      // The configuration is read when the request is made. If it lacks a pid, a store or a shop
      // id, nothing is requested and the list keeps its current state.
      WangCommodityConfig config = WangCommodityService.Instance.WangCommodityConfig;
      if (config != null && !string.IsNullOrEmpty(config.AliPID) && config.Store != null && !string.IsNullOrEmpty(config.Store.Shop_id))
      {
        this.lblNoRecord.Visible = false;
        this.lblLoadRecordInfo.Visible = false;
        this.lvRecords.Visible = false;
        this.lblLoading.Visible = true;

        //关闭核销记录加载线程
        if (this.threadLoadRecords != null)
        {
          // An unfinished load is aborted and dropped before a new one starts, so a newer page
          // request replaces an older one.
          this.threadLoadRecords.Abort();
          this.threadLoadRecords = null;
        }

        //启动记录加载线程
        string[] parameter = new string[] { config.AliPID, config.Store.Shop_id, pageNum.ToString() };
        this.threadLoadRecords = new Thread(new ParameterizedThreadStart(this.DoLoadRecords));
        // The thread is a background thread, so an unfinished load does not keep the process alive
        // after the UI exits.
        this.threadLoadRecords.IsBackground = true;
        this.threadLoadRecords.Start(parameter);
      }
    }

    /// <summary>
    /// 加载记录
    /// </summary>
    /// <param name="parameter">调用参数0-pid 1-storeid 2-页码</param>
    private void DoLoadRecords(object parameter)
    {
      // Nothing is returned from here; the result arrives through
      // OnVerifyGoodsRecordLoadCompeleted. Each request asks for 20 records per page, and any
      // exception is caught and dropped.
      try
      {
        string[] parameters = parameter as string[];
        string pid = parameters[0];
        string storeId = parameters[1];
        int pageNum = int.Parse(parameters[2]);
        WangCommodityService.Instance.LoadVerifyGoodsRecord(pid, storeId, string.Empty, pageNum, 20);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// 核销记录加载成功
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void Instance_OnVerifyGoodsRecordLoadCompeleted(object sender, WangCommodityVerifyGoodRecordArg e)
    {
      // The page fields are set before the list and the pager are rebuilt, because both read them.
      // SetFormLblNumCtrText must run before SetlblPageNumStatus, because the highlight compares
      // against the label texts it writes.
      if (e.Result)
      {
        this.InvokeAction(delegate
        {
          this.currentPage = e.CurrentPageNum;
          this.totalPage = e.TotalPageNum;
          this.LoadVerifyGoodsRecord(e.VerifyGoodInfos);
          this.SetFormLblNumCtrText();
          this.SetlblPageNumStatus();
        });
      }
      else
      {
        // On failure the list is cleared and hidden and e.Info is shown. The pager is redrawn with
        // currentPage and totalPage left unchanged.
        this.InvokeAction(delegate
        {
          this.lblLoading.Visible = false;
          this.lblNoRecord.Visible = false;
          this.lvRecords.Items.Clear();
          this.lvRecords.Visible = false;
          this.lblLoadRecordInfo.Text = e.Info;
          this.lblLoadRecordInfo.Visible = true;
          this.SetFormLblNumCtrText();
          this.SetlblPageNumStatus();
        });
      }

      // Invoke is synchronous, so the UI updates above have already finished when the reference is
      // cleared here.
      this.threadLoadRecords = null;
    }

    /// <summary>
    /// 初始化记录列表
    /// </summary>
    private void InitRecordListView()
    {
      // The built-in header is hidden; the labels in pnlVerifyGoodsRecordTitle serve as the header
      // instead.
      this.lvRecords.GridLines = false;
      this.lvRecords.FullRowSelect = true;
      this.lvRecords.View = View.Details;
      this.lvRecords.Scrollable = true;
      this.lvRecords.MultiSelect = false;
      this.lvRecords.HeaderStyle = ColumnHeaderStyle.None;
      // This zero-width first column receives the item's own text, which is left empty. The
      // SubItems added later fill the five visible columns in order.
      this.lvRecords.Columns.Add("AddTime", 0, HorizontalAlignment.Center);
      this.lvRecords.Columns.Add("核销码", this.lblTicketCode.Width, HorizontalAlignment.Center);
      this.lvRecords.Columns.Add("原价", this.pblOriginalPrice.Width, HorizontalAlignment.Center);
      this.lvRecords.Columns.Add("现价", this.lblCurrentPrice.Width, HorizontalAlignment.Center);
      this.lvRecords.Columns.Add("状态", this.lblStatus.Width, HorizontalAlignment.Center);
      this.lvRecords.Columns.Add("核销时间", this.lblUseDate.Width, HorizontalAlignment.Center);
    }

    /// <summary>
    /// 加载记录
    /// </summary>
    /// <param name="listRecords">核销记录列表</param>
    private void LoadVerifyGoodsRecord(List<WangCommodityVerifyGoodRecord> listRecords)
    {
      // Loading and error states are reset and the list is shown even when it is empty; in that
      // case lblNoRecord appears over it.
      this.lblLoading.Visible = false;
      this.lblLoadRecordInfo.Text = string.Empty;
      this.lblLoadRecordInfo.Visible = false;
      this.lvRecords.Items.Clear();
      this.lvRecords.Visible = true;
      if (listRecords != null && listRecords.Count > 0)
      {
        this.lblNoRecord.Visible = false;
        this.lvRecords.BeginUpdate();
        this.lvRecords.Items.Clear();
        int i = 0;
        foreach (WangCommodityVerifyGoodRecord item in listRecords)
        {
          ListViewItem lt = new ListViewItem();
          // The record is kept in Tag so the reprint menu handlers can get it back from the
          // selected row.
          lt.Tag = item;
          lt.SubItems.Add(item.Ticket_code);
          lt.SubItems.Add(item.Original_price.ToString());
          lt.SubItems.Add(item.Current_price.ToString());
          // The status column shows the same fixed text for every returned record.
          lt.SubItems.Add("已核销");
          // Use_date is parsed as integer Unix time; text that is not a number throws, and
          // InvokeAction catches and logs it, leaving the rest of the update undone.
          lt.SubItems.Add(UnixTimeUtil.UnixTimeToDateTime(int.Parse(item.Use_date)));
          this.lvRecords.Items.Add(lt);
          // Rows at odd zero-based positions (1, 3, 5 and so on) get a light grey background to
          // give a striped list.
          if (i % 2 != 0)
          {
            lt.BackColor = Color.FromArgb(249, 249, 249);
          }
          i++;
        }
        this.lvRecords.EndUpdate();
      }
      else
      {
        this.lblNoRecord.Visible = true;
      }
    }

    /// <summary>
    /// 鼠标点击列表
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lvRecords_MouseClick(object sender, MouseEventArgs e)
    {
      // The menu opens only on a right click while a row is selected; MultiSelect is off, so index
      // 0 is the only selection.
      if (e.Button == MouseButtons.Right)
      {
        ListView.SelectedIndexCollection indexItems = this.lvRecords.SelectedIndices;
        if (indexItems.Count > 0)
        {
          ListViewItem item = this.lvRecords.Items[indexItems[0]];
          if (item != null)
          {
            this.contextMenuStripRecords.Show(Cursor.Position);
          }
        }
      }
    }

    /// <summary>
    /// 打印客户联
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void menuItemCustomer_Click(object sender, EventArgs e)
    {
      ListView.SelectedIndexCollection indexItems = this.lvRecords.SelectedIndices;
      if (indexItems.Count > 0)
      {
        ListViewItem item = this.lvRecords.Items[indexItems[0]];
        // The customer copy is reprinted only when IsCustomer is set; otherwise the click does
        // nothing. A failed print shows the service's message.
        if (item != null && WangCommodityService.Instance.WangCommodityConfig.IsCustomer)
        {
          WangCommodityVerifyGoodRecord record = item.Tag as WangCommodityVerifyGoodRecord;
          if (record != null)
          {
            ResultModel<string> model = WangCommodityService.Instance.PrintVoucher(record, PrintTypeEnum.Customer);
            if (model.Result != ResultCode.Success)
            {
              LFMessageBox.Show(model.Message);
            }
          }
        }
      }
    }

    /// <summary>
    /// 打印商户联
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void menuItemShop_Click(object sender, EventArgs e)
    {
      ListView.SelectedIndexCollection indexItems = this.lvRecords.SelectedIndices;
      if (indexItems.Count > 0)
      {
        ListViewItem item = this.lvRecords.Items[indexItems[0]];
        // The shop copy is reprinted only when IsShoper is set; otherwise the click does nothing.
        if (item != null && WangCommodityService.Instance.WangCommodityConfig.IsShoper)
        {
          WangCommodityVerifyGoodRecord record = item.Tag as WangCommodityVerifyGoodRecord;
          if (record != null)
          {
            ResultModel<string> model = WangCommodityService.Instance.PrintVoucher(record, PrintTypeEnum.Shop);
            if (model.Result != ResultCode.Success)
            {
              LFMessageBox.Show(model.Message);
            }
          }
        }
      }
    }

    /// <summary>
    /// 核销完成
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void Instance_OnVerifyGoodsCompeleted(object sender, WangCommodityVerifyGoodArg e)
    {
      // This is the default text, used when a failure carries no e.Info.
      string verifyMessage = "核销失败";
      if (e.Result)
      {
        // On success, page 1 is reloaded so the new record appears, and the code box is cleared
        // for the next entry.
        this.InvokeAction(delegate
        {
          this.LoadVerifyRecords(1);
          this.lblResultMsg.Text = "核销成功";
          this.txtCode.Text = string.Empty;
        });

        // When either print flag is set, PrintVoucher is called without a print type. It runs on
        // the thread that raised the event; only the error box is moved to the UI thread.
        if (WangCommodityService.Instance.WangCommodityConfig.IsCustomer || WangCommodityService.Instance.WangCommodityConfig.IsShoper)
        {
          ResultModel<string> result = WangCommodityService.Instance.PrintVoucher(e.VerifyGoodRecord);
          if (result.Result != ResultCode.Success)
          {
            this.InvokeAction(delegate
            {
              LFMessageBox.Show(result.Message);
            });
          }
        }
      }
      else
      {
        // A non-empty e.Info replaces the default failure text.
        if (!string.IsNullOrEmpty(e.Info))
        {
          verifyMessage = e.Info;
        }
        this.InvokeAction(delegate
        {
          this.lblResultMsg.Text = verifyMessage;
        });
      }

      //三秒后清除提示信息
      Thread.Sleep(3000);
      // The raising thread sleeps three seconds and then clears the message. threadVerifyGoods is
      // cleared only after that, so btnConfirm_Click refuses new submissions until then.
      this.InvokeAction(delegate
      {
        this.lblResultMsg.Text = string.Empty;
      });

      this.threadVerifyGoods = null;
    }

    /// <summary>
    /// 核销
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void btnConfirm_Click(object sender, EventArgs e)
    {
      // The checks run in order: a code must be entered, the pid and shop must be configured, and
      // no verification may be running. Each failed check shows its own message box.
      if (!string.IsNullOrEmpty(this.txtCode.Text))
      {
        WangCommodityConfig config = WangCommodityService.Instance.WangCommodityConfig;
        if (!string.IsNullOrEmpty(config.AliPID) && config.Store != null && !string.IsNullOrEmpty(config.Store.Shop_id))
        {
          if (this.threadVerifyGoods == null)
          {
            // The code and settings are read on the UI thread and passed in, so the worker thread
            // never reads the controls.
            object[] parameter = new object[] { config.AliPID, config.Store.Shop_id, this.txtCode.Text };
            this.threadVerifyGoods = new Thread(new ParameterizedThreadStart(this.DoVerifyGoods));
            this.threadVerifyGoods.IsBackground = true;
            this.threadVerifyGoods.Start(parameter);
          }
          else
          {
            LFMessageBox.Show("核销暂未完成，请等待");
          }
        }
        else
        {
          LFMessageBox.Show("暂无pid或商店设置，请先设置");
        }
      }
      else
      {
        LFMessageBox.Show("请输入券码");
      }
    }

    /// <summary>
    /// 核销商品
    /// </summary>
    /// <param name="parameter">调用参数</param>
    private void DoVerifyGoods(object parameter)
    {
      // The result is not returned here; VerifyGoods's outcome reaches the form through
      // OnVerifyGoodsCompeleted.
      object[] parameters = parameter as object[];
      string pid = parameters[0].ToString();
      string storeId = parameters[1].ToString();
      string code = parameters[2].ToString();
      WangCommodityService.Instance.VerifyGoods(pid, storeId, code);
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void lblSetting_Click(object sender, EventArgs e)
    {
      // The settings form opens non-modal, owned by this form, and is kept on top.
      SettingFrm form = new SettingFrm(this.appContext);
      form.Show(this);
      form.BringToFront();
      form.TopMost = true;
    }

    /// <summary>
    /// 刷新
    /// </summary>
    private void RefreshInfo()
    {
      // The store line shows the main and branch shop names as "main(branch)". Without a store,
      // the label keeps its previous text.
      WangCommodityConfig config = WangCommodityService.Instance.WangCommodityConfig;
      if (config != null && config.Store != null)
      {
        this.lblStroeName.Text = string.Format("{0}({1})", config.Store.Main_shop_name, config.Store.Branch_shop_name);
      }
    }

    /// <summary>
    /// 在ui线程执行操作
    /// </summary>
    /// <param name="action">要执行的操作</param>
    private void InvokeAction(Action action)
    {
      // Invoke blocks until the action has run on the UI thread. Any exception, whether from the
      // action or from a form disposed after the check, is logged and not rethrown.
      if (this != null && !this.IsDisposed)
      {
        try
        {
          this.Invoke((Delegate)action);
        }
        catch (Exception ex)
        {
          LogUtil.ErrorLog(string.Empty, ex);
        }
      }
    }

    /// <summary>
    /// 券码输入框获取焦点
    /// </summary>
    public void txtFocus()
    {
      // This is public so the hosting code can return focus to the code box.
      txtCode.Focus();
    }

    #region 样式

    /// <summary>
    /// 初始化控件颜色
    /// </summary>
    private void InitControlColor()
    {
      // The accent color from ColorService is applied to the status labels, the confirm button,
      // the header strip and the settings label.
      this.lblLoadRecordInfo.ForeColor = ColorService.Instance.NormalColor;
      this.lblNoRecord.ForeColor = ColorService.Instance.NormalColor;
      this.lblLoading.ForeColor = ColorService.Instance.NormalColor;
      this.btnConfirm.BackColor = ColorService.Instance.NormalColor;
      this.pnlVerifyGoodsRecordTitle.BackColor = ColorService.Instance.NormalColor;
      this.lblSetting.BackColor = ColorService.Instance.NormalColor;
      // The page highlight is recomputed so the selected page label also takes the new
      // NormalColor.
      this.SetlblPageNumStatus();
    }

    /// <summary>
    /// 系统颜色风格变更
    /// </summary>
    /// <param name="sender">调用者</param>
    /// <param name="e">调用参数</param>
    private void Instance_OnAppColorChanged(object sender, EventArgs e)
    {
      // This is subscribed in the constructor and removed in OnFormClosed.
      this.InitControlColor();
    }

    #endregion 样式
  }
}
