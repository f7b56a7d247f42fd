/*
 * Checks a server for a newer version of the executable this form later relaunches, then
 * downloads, verifies and installs the update package. The form's Load starts InitData, which runs
 * CheckUpdate on a pool task and, by the server's update category, either offers the update with
 * an eight-second countdown or starts Update at once. Update runs CheckQueueUpdateTask on a
 * background thread, which reuses or downloads a zip under the user's Documents folder and checks
 * its size and MD5 before unpacking it. Worker code changes the UI only through InvokeAction.
 * updateinfo, the two queues and _stepStatus are shared between the UI thread and the workers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AutoUpdater.Common;
using AutoUpdater.Enum;
using AutoUpdater.FileInfo;
using AutoUpdater.Properties;
using Newtonsoft.Json;

namespace AutoUpdater
{
    /// <summary>
    /// A borderless dialog that shows one of three overlapping panels (message, offer, progress)
    /// and at most one of the buttons that share the footer spot.
    /// </summary>
    public class FrmCheckUpdate : Form
    {

        private System.ComponentModel.IContainer components = null;
        private Label lblAppUpdateMsg;
        private Panel pnlTop;
        private Panel pnlFooter;
        private Panel panel1;
        private TextBox textBox2;
        private Label label1;
        private Panel pnlUpdateCheck;
        private Panel pnlUpdateMsg;
        private Label lblUpdateMsg;
        private Label lblUpdateVer;
        private Panel pnlUpdateProgress;
        private Label lblProgressMsg;
        private ProgressBar progBar;
        private RichTextBox rtbMsg;
        private PictureBox pbClose;
        private Label lblTtitle;
        private Label btnUnUpdate;
        private Label btnOk;
        private Label btnCancel;
        private Label btnUpdate;
        /// <summary>
        /// Set by CheckUpdate when the server reports an update; non-null also makes the close
        /// button ask for confirmation.
        /// </summary>
        AutoUpdaterInfo updateinfo;
        /// <summary>
        /// CheckUpdate puts at most one item here, and CheckQueueUpdateTask drains it; CompleteTask
        /// counts success only when it is empty and _finishedQueue is not.
        /// </summary>
        ConcurrentQueue<AutoUpdaterInfo> _reqQueue = new ConcurrentQueue<AutoUpdaterInfo>();
        ConcurrentQueue<AutoUpdaterInfo> _finishedQueue = new ConcurrentQueue<AutoUpdaterInfo>();
        AutoUpdate _autoUpdate = new AutoUpdate();
        /// <summary>
        /// Used as a guard: Start blocks a second Update run, and Cancel stops the download loop
        /// and ignores further close and cancel clicks.
        /// </summary>
        UpdateStatusEnum _stepStatus;
        /// <summary>
        /// Holds the eight-digit day plus ",1" after the user skips, and InitData compares its
        /// whole text against today's value.
        /// </summary>
        private readonly string _filePath = string.Format("{0}\\Config\\{1}", Application.StartupPath, "updateinfo.ini");
        /// <summary>
        /// Cursor offset inside the form at mouse-down, used to drag the borderless window.
        /// </summary>
        private Point _mPoint;
        /// <summary>
        /// Static, so one source is shared by every instance; it is only handed to StartNew, which
        /// means cancelling stops the check task only if it has not yet begun.
        /// </summary>
        static CancellationTokenSource _cancelTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Both threads are kept so that a new start can abort the previous one first.
        /// </summary>
        Thread threadCountDown;
        Thread threadUpdate;
        public FrmCheckUpdate()
        {
            // Must run before InitStyle and InitEvent, which attach handlers to the controls
            // created here.
            InitializeComponent();
            InitStyle();
            InitEvent();
        }

        /// <summary>
        /// Extraction target for installer packages; setup.exe is looked for directly in this
        /// folder.
        /// </summary>
        string TempPath => string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TALBERO\\updatefile");
        void InitStyle()
        {
            // Double-buffered user painting, so the custom-drawn form does not flicker on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // The footer "buttons" are Labels, so each gets the same four mouse handlers for its
            // hover and pressed look.
            btnUnUpdate.MouseEnter += Utils.BtnMouseEnter;
            btnUnUpdate.MouseLeave += Utils.BtnMouseLeave;
            btnUnUpdate.MouseDown += Utils.BtnMouseDown;
            btnUnUpdate.MouseUp += Utils.BtnMouseUp;
            btnUpdate.MouseEnter += Utils.BtnMouseEnter;
            btnUpdate.MouseLeave += Utils.BtnMouseLeave;
            btnUpdate.MouseDown += Utils.BtnMouseDown;
            btnUpdate.MouseUp += Utils.BtnMouseUp;

            btnCancel.MouseEnter += Utils.BtnMouseEnter;
            btnCancel.MouseLeave += Utils.BtnMouseLeave;
            btnCancel.MouseDown += Utils.BtnMouseDown;
            btnCancel.MouseUp += Utils.BtnMouseUp;

            btnOk.MouseEnter += Utils.BtnMouseEnter;
            btnOk.MouseLeave += Utils.BtnMouseLeave;
            btnOk.MouseDown += Utils.BtnMouseDown;
            btnOk.MouseUp += Utils.BtnMouseUp;
            pnlTop.BackgroundImage = global::AutoUpdater.Properties.Resources.box_tbg;
            pbClose.BackgroundImage = global::AutoUpdater.Properties.Resources.btn_close_hover;

            // Hover and press show the active image, while leaving and release go back to the
            // hover image.
            pbClose.MouseEnter += (object sender, EventArgs args) =>
            {
                PictureBox pbox = (PictureBox)sender;
                pbox.Image = global::AutoUpdater.Properties.Resources.btn_close_active;
            };
            pbClose.MouseLeave += (object sender, EventArgs args) =>
            {
                PictureBox pbox = (PictureBox)sender;
                pbox.Image = global::AutoUpdater.Properties.Resources.btn_close_hover;
            };
            pbClose.MouseDown += (object sender, MouseEventArgs args) =>
            {
                PictureBox pbox = (PictureBox)sender;
                pbox.Image = global::AutoUpdater.Properties.Resources.btn_close_active;
            };
            pbClose.MouseUp += (object sender, MouseEventArgs args) =>
            {
                PictureBox pbox = (PictureBox)sender;
                pbox.Image = global::AutoUpdater.Properties.Resources.btn_close_hover;
            };
        }
        /// <summary>
        /// Starts with every button hidden and the message panel showing its designer text, then
        /// runs the HTTP check off the UI thread so the window stays responsive for up to the
        /// 30-second request timeout.
        /// </summary>
        void InitData()
        {
            SetBtnStatus(false, false, false, false);
            SetPanelStatus(false, true, false);
            // Each label's Tag holds a format pattern, and its Text is rebuilt from it with the
            // application name.
            lblTtitle.Text = String.Format(lblTtitle.Tag.ToString(), Utils.GetAutoAppName());
            lblAppUpdateMsg.Text = String.Format(lblAppUpdateMsg.Tag.ToString(), Utils.GetAutoAppName());
            lblAppUpdateMsg.Visible = false;
            Task.Factory.StartNew(() =>
            {
                if (CheckUpdate() && updateinfo != null)
                {
                    // "0" is optional and offered with a countdown, while "1" and "2" start
                    // updating without asking; any other value leaves the form with no button
                    // shown.
                    switch (updateinfo.updatecate)
                    {
                        case "0":
                            // Skipped today with 暂不升级: go on as that button does.
                            if (File.Exists(_filePath) && File.ReadAllText(_filePath) == DateTime.Now.ToString("yyyyMMdd") + ",1")
                            {
                                InvokeAction(Exit);
                                break;
                            }
                            InvokeAction(() =>
                            {
                                rtbMsg.Text = updateinfo.desc.Trim();
                                lblUpdateVer.Text = string.Format(lblUpdateVer.Tag.ToString(), Utils.GetAutoAppName(), updateinfo.versionCode);
                                SetBtnStatus(false, false, true, true);
                                SetPanelStatus(false, false, true);
                                lblAppUpdateMsg.Visible = true;
                            });
                            // Aborts an earlier countdown so only one thread can call Update when
                            // it reaches zero.
                            if (threadCountDown != null)
                            {
                                threadCountDown.Abort();
                                threadCountDown = null;
                            }
                            threadCountDown = new Thread(DoCountDown);
                            threadCountDown.IsBackground = true;
                            threadCountDown.Start();
                            break;
                        case "1":
                            Update();
                            break;
                        case "2":
                            Update();
                            break;
                    }
                }
                else
                {
                    // Also reached when CheckUpdate failed, since it returns false on errors, so a
                    // failure shows the same "no update needed" message with only the Ok button.
                    InvokeAction(() =>
                    {
                        SetBtnStatus(false, true, false, false);
                        SetPanelStatus(false, true, false);
                        lblUpdateMsg.Text = string.Format(lblUpdateMsg.Tag.ToString(), Utils.GetAutoAppName());
                        lblAppUpdateMsg.Visible = true;
                    });
                }
            }, _cancelTokenSource.Token).ContinueWith(t =>
            {
                // Runs only if the check task threw, and reading t.Exception marks the exception
                // as observed.
                InvokeAction(Exit);
                var aggregateExp = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t =>
             {
                 // Here t is the OnlyOnFaulted continuation, which ends either run or cancelled;
                 // this runs in both cases and disposes it.
                 t.Dispose();
             });
        }
        /// <summary>
        /// Invoke is synchronous, so a worker waits until the UI action finishes; any exception,
        /// including one thrown by the action itself, is discarded.
        /// </summary>
        void InvokeAction(Action action)
        {
            try
            {
                if (InvokeRequired) { Invoke(action); }
                else { action.Invoke(); }
            }
            catch (Exception)
            {

            }
        }
        void InitEvent()
        {
            this.Load += FrmCheckUpdate_Load;
            this.btnUnUpdate.Click += btnUnUpdate_Click;
            this.btnUpdate.Click += btnUpdate_Click;
            this.btnOk.Click += btnOk_Click;
            this.btnCancel.Click += btnCancel_Click;
            this.pbClose.Click += pbClose_Click;
        }

        /// <summary>
        /// InitData runs at Load so the window handle exists before the background check marshals
        /// UI changes through Invoke.
        /// </summary>
        private void FrmCheckUpdate_Load(object sender, EventArgs e)
        {
            this.InitData();
            this.TopMost = true;
        }

        /// <summary>
        /// With no update found it exits directly; otherwise a Yes answer marks Cancel, which the
        /// download loop checks, before exiting.
        /// </summary>
        void pbClose_Click(object sender, EventArgs e)
        {
            if (_stepStatus == UpdateStatusEnum.Cancel)
                return;
            if (updateinfo != null)
            {
                if (DialogResult.No == MessageBox.Show("您当前正在升级程序，确定要退出吗？", "在线升级", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
                _stepStatus = UpdateStatusEnum.Cancel;
                _cancelTokenSource.Cancel();
            }
            Exit();

        }

        /// <summary>
        /// Shown only with the progress panel; confirming marks Cancel so the download loop stops
        /// if it is still running.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            if (_stepStatus == UpdateStatusEnum.Cancel)
                return;
            if (DialogResult.No == MessageBox.Show("您当前正在升级程序，是否取消？", "在线升级", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            _stepStatus = UpdateStatusEnum.Cancel;
            _cancelTokenSource.Cancel();
            Exit();

        }

        void btnOk_Click(object sender, EventArgs e)
        {
            Exit();
        }

        void btnUpdate_Click(object sender, EventArgs e)
        {
            LogUtils.WriteLog(AutoUpdater.Common.LogType.Trace, "执行立即更新按钮");
            // Closes the running application before files are replaced; Update's Start guard
            // ignores repeated clicks.
            Utils.CloseApp("FenneVex.exe");
            Update();

        }

        void btnUnUpdate_Click(object sender, EventArgs e)
        {
            LogUtils.WriteLog(AutoUpdater.Common.LogType.Trace, "执行暂不更新按钮");
            string fileStr = string.Format("{0},{1}", DateTime.Now.ToString("yyyyMMdd"), "1"); ;
            // Encoding.UTF8 writes a byte order mark, which File.ReadAllText strips again, so the
            // exact comparison in InitData matches for the rest of the same day.
            File.WriteAllText(_filePath, fileStr, System.Text.Encoding.UTF8);
            Exit();
        }

        /// <summary>
        /// Posts the installed executable's file version as versionCode and treats the reply as an
        /// update only when Status is 1 and Data is not empty. Data is then parsed as
        /// AutoUpdaterInfo and queued. Any exception is logged and returns false.
        /// </summary>
        bool CheckUpdate()
        {
            bool isupdate = false;
            try
            {
                // DestDir is a format pattern whose {0} receives the executable file name.
                var destpath = string.Format(_autoUpdate.DestDir, "FenneVex.exe");
                string versionCode = Utils.GetFileVersion(destpath);
                LogUtils.WriteLog(LogType.Trace, "autoupdate exe版本号：" + versionCode);
                var postParams = new Dictionary<string, string>() { { "versionCode", versionCode } };
                HttpWebResponse httpWebResponse = HttpUtils.Instance.CreatePostHttpResponse(_autoUpdate.ServerFile, postParams, 30000, "", System.Text.Encoding.UTF8, null);
                string requeststr = HttpResponseToStream(httpWebResponse);
                if (string.IsNullOrEmpty(requeststr))
                {
                    LogUtils.WriteLog(LogType.Error, "autoupdate 检查更新返回为空或者null");
                    return false;
                }
                var result = RequestSuccessResult(requeststr);
                // Only the server's Status field decides here; the Result set by
                // RequestSuccessResult is not consulted.
                if (result.Status != 1)
                {
                    LogUtils.WriteLog(LogType.Error, "autoupdate 检查更新返回失败");
                }
                else if (result.Data == null || string.IsNullOrEmpty(result.Data.ToString()))
                {
                    LogUtils.WriteLog(LogType.Trace, "autoupdate 检查更新返回是最新版");
                }
                else
                {
                    updateinfo = JsonConvert.DeserializeObject<AutoUpdaterInfo>(result.Data.ToString());
                    if (updateinfo != null)
                    {
                        _reqQueue.Enqueue(updateinfo);
                        isupdate = true;
                    }
                }

                return isupdate;

            }
            catch (Exception)
            {
                LogUtils.WriteLog(LogType.Error, "autodate 检查更新异常");
                return false;
            }
        }
        /// <summary>
        /// Callers must pass a non-null string, since Trim runs before the blank check. Result is
        /// set to Success whenever the JSON parses, regardless of what Status the server sent.
        /// </summary>
        protected ResponseModel RequestSuccessResult(string responseStr)
        {
            if (!string.IsNullOrWhiteSpace(responseStr.Trim()))
            {
                var rep = JsonConvert.DeserializeObject<ResponseModel>(responseStr);
                if (rep == null) { return RequestExceptionResult("服务器返回结果无法识别"); }
                rep.Result = AutoUpdater.Enum.RepositoryCode.Success;
                return rep;
            }
            else
            {
                return RequestExceptionResult("服务器返回结果为空或者null！");
            }
        }
        /// <summary>
        /// With no info, a generic "remote request failed" message is used.
        /// </summary>
        protected ResponseModel RequestExceptionResult(string info = null)
        {
            var result = new ResponseModel();
            result.Result = AutoUpdater.Enum.RepositoryCode.Fail;
            result.Info = info ?? "请求远程服务器失败";
            return result;
        }

        /// <summary>
        /// Reads the whole body as text; with no encoding given, as in CheckUpdate, it uses the
        /// platform default encoding.
        /// </summary>
        string HttpResponseToStream(HttpWebResponse httpWebResponse, System.Text.Encoding encode = null)
        {
            string strResult = string.Empty;
            using (Stream stream = httpWebResponse.GetResponseStream())
            {
                if (stream != null)
                {
                    using (StreamReader streamReader = new StreamReader(stream, encode ?? System.Text.Encoding.Default))
                    {
                        strResult = streamReader.ReadToEnd();
                    }
                }
            }
            return strResult;
        }

        /// <summary>
        /// Aborts any countdown and switches to the progress panel with only Cancel visible, then
        /// runs the steps in order on a background thread. The install paths in
        /// CheckQueueUpdateTask end the process themselves, so CompleteTask runs only when none of
        /// them did.
        /// </summary>
        void Update()
        {
            if (_stepStatus == UpdateStatusEnum.Start)
                return;
            _stepStatus = UpdateStatusEnum.Start;
            if (threadCountDown != null)
            {
                threadCountDown.Abort();
                threadCountDown = null;
            }
            InvokeAction(() =>
            {
                SetBtnStatus(true, false, false, false);
                SetPanelStatus(true, false, false);
            });
            if (threadUpdate != null)
            {
                threadUpdate.Abort();
                threadUpdate = null;
            }
            threadUpdate = new Thread(() =>
            {
                CheckQueueUpdateTask();
                CheckUnFinishedQueueTask();
                CompleteCopayFlieTask();
                CompleteTask();
            });
            threadUpdate.IsBackground = true;
            threadUpdate.Start();
        }
        /// <summary>
        /// A cached zip is reused only if it exists, its size text equals file_size and its MD5
        /// equals file_md5; otherwise each queued item is downloaded and the same check is repeated
        /// on the new file.
        /// </summary>
        void CheckQueueUpdateTask()
        {
            InvokeAction(() =>
            {
                Utils.CloseApp("FenneVex.exe");
            });
            string cachzipPath = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TALBERO\\updatefile\\update.zip");
            // For category "0" or "2" the package goes to TempPath and setup.exe is launched; for
            // "1" it is unpacked over the current working directory and the application is
            // relaunched.
            if (File.Exists(cachzipPath) && CheckFileSize(updateinfo.file_size, Utils.GetFileSize(cachzipPath)) && (ZipUtils.GetFileMd5Hash(cachzipPath) == updateinfo.file_md5))
            {
                LogUtils.WriteLog(LogType.Trace, "文件存在缓存");
                try
                {
                    string extensionName = Path.GetExtension(cachzipPath.Trim());
                    if (extensionName != null && extensionName.Trim().ToLower().Equals(".zip"))
                    {
                        if (updateinfo.updatecate == "0" || updateinfo.updatecate == "2")
                        {
                            LogUtils.WriteLog(LogType.Trace, "缓存解压");
                            // Removes any old installer so the File.Exists check below reflects
                            // only this extraction.
                            Utils.DeleteFile(Path.Combine(TempPath, "setup.exe"));
                            bool isTempDownload = ZipUtils.UnZip(cachzipPath, TempPath);
                            Thread.Sleep(50);
                            // The zip is deleted only when UnZip reports success, so a failed
                            // extraction leaves it for the next run.
                            if (isTempDownload) { Utils.DeleteFile(cachzipPath); }
                            if (File.Exists(Path.Combine(TempPath, "setup.exe"))) { System.Diagnostics.Process.Start(Path.Combine(TempPath, "setup.exe")); }
                            Thread.Sleep(500);
                            // Environment.Exit is used instead of Exit so the application is not
                            // relaunched while the installer runs.
                            Environment.Exit(0);
                        }
                        else if (updateinfo.updatecate == "1")
                        {
                            bool isTempDownload = ZipUtils.UnZip(cachzipPath, Directory.GetCurrentDirectory());
                            Thread.Sleep(50);
                            if (isTempDownload) { Utils.DeleteFile(cachzipPath); }
                            Thread.Sleep(500);
                            Exit();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                AutoUpdaterInfo autoUpdaterInfo = new AutoUpdaterInfo();
                while (_reqQueue != null && _reqQueue.Count > 0)
                {
                    try
                    {
                        // Checked once per queued item, so a cancel takes effect only between
                        // downloads, not during one.
                        if (_stepStatus == UpdateStatusEnum.Cancel) { _cancelTokenSource.Cancel(); InvokeAction(Exit); break; }
                        _reqQueue.TryDequeue(out autoUpdaterInfo);
                        InvokeAction(() =>
                        {
                            lblProgressMsg.Text = string.Format(lblProgressMsg.Tag.ToString(), Utils.GetAutoAppName());
                        });
                        string updateZipPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TALBERO\\updatefile\\update.zip");

                        // The first callback sets the progress maximum and the second sets the
                        // current value; both arrive as objects and are converted through their
                        // string form.
                        bool isDownload = _autoUpdate.DownloadFile(autoUpdaterInfo.downurl, updateZipPath,
                            (object t) =>
                            {
                                InvokeAction(() =>
                                {
                                    progBar.Maximum = Convert.ToInt32(t.ToString());
                                });
                            },
                            (object t) =>
                            {
                                InvokeAction(() =>
                                {
                                    progBar.Value = Convert.ToInt32(t.ToString());
                                });
                            });
                        if (isDownload)
                        {
                            LogUtils.WriteLog(LogType.Trace, "下载成功");
                            //文件比对
                            if (File.Exists(cachzipPath) && CheckFileSize(updateinfo.file_size, Utils.GetFileSize(cachzipPath)) && (ZipUtils.GetFileMd5Hash(cachzipPath) == updateinfo.file_md5))
                            {
                                // Only verified downloads reach _finishedQueue; a mismatch leaves
                                // it empty, and CompleteTask then reports failure.
                                _finishedQueue.Enqueue(autoUpdaterInfo);
                                string extensionName = Path.GetExtension(updateZipPath.Trim());
                                if (extensionName != null && extensionName.Trim().ToLower().Equals(".zip"))
                                {
                                    Utils.DeleteFile(Path.Combine(TempPath, "setup.exe"));
                                    LogUtils.WriteLog(LogType.Trace, "执行解压文件");
                                    if (updateinfo.updatecate == "1")
                                    {
                                        bool isTempDownload = ZipUtils.UnZip(cachzipPath, Directory.GetCurrentDirectory());
                                        Thread.Sleep(50);
                                        if (isTempDownload) { Utils.DeleteFile(cachzipPath); }
                                        Thread.Sleep(500);
                                        Exit();
                                    }
                                    else
                                    {
                                        bool isTempDownload = ZipUtils.UnZip(updateZipPath, TempPath);
                                        Thread.Sleep(50);
                                        if (isTempDownload) { Utils.DeleteFile(updateZipPath); }

                                        if (File.Exists(Path.Combine(TempPath, "setup.exe"))) { System.Diagnostics.Process.Start(Path.Combine(TempPath, "setup.exe")); }
                                        Thread.Sleep(500);
                                        Environment.Exit(0);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {

                    }
                    // Waits two seconds between queue items, even after an exception was swallowed
                    // above.
                    Thread.Sleep(2000);
                }
            }
        }
        void CheckUnFinishedQueueTask()
        {

        }
        void CompleteCopayFlieTask()
        {

        }

        /// <summary>
        /// Success shows the "already latest" message and exits after a second, which relaunches
        /// the application; otherwise a failure message waits for the Ok button.
        /// </summary>
        void CompleteTask()
        {
            _stepStatus = UpdateStatusEnum.Success;
            if (_finishedQueue.Count > 0 && _reqQueue.Count == 0)
            {
                InvokeAction(() =>
                {
                    SetPanelStatus(false, true, false);
                    lblUpdateMsg.Text = "提示：您当前程序已经是最新版本了！";
                    SetBtnStatus(false, true, false, false);
                });
                Thread.Sleep(1000);
                InvokeAction(Exit);
            }
            else
            {
                InvokeAction(() =>
                {
                    SetPanelStatus(false, true, false);
                    lblUpdateMsg.Text = "提示：程序升级失败，请稍后重试！";
                    SetBtnStatus(false, true, false, false);
                });
            }
        }
        /// <summary>
        /// Builds paths by plain concatenation, so SavePath must start and end with a separator:
        /// SavePath "\lib\" with Name "a.zip" unpacks TempPath\lib\a.zip into TempPath\lib\ and
        /// deletes the zip.
        /// </summary>
        void UnZipFile(FileItem fileItem = null)
        {
            if (fileItem == null) return;
            try
            {
                string tempPath = string.Format("{0}{1}{2}", TempPath, fileItem.SavePath, fileItem.Name);
                string extensionName = Path.GetExtension(fileItem.Name.Trim());
                if (extensionName != null && extensionName.Trim().ToLower().Equals(".zip"))
                {
                    ZipUtils.UnZip(tempPath, string.Format("{0}{1}", TempPath, fileItem.SavePath));
                    Thread.Sleep(50);
                    Utils.DeleteFile(tempPath);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// An ordinal text comparison, so "1024" and "01024" differ; the server's file_size must be
        /// formatted exactly as Utils.GetFileSize returns it.
        /// </summary>
        bool CheckFileSize(string sourceSize = "", string curFileSize = "")
        {
            return sourceSize == curFileSize;
        }
        string GetDownloadUrl(string url = "", string dfUrl = "")
        {
            // Case-sensitive prefix test that also accepts "https"; leading spaces fail it because
            // trimming happens only afterwards.
            if (url.StartsWith("http"))
            {
                return url.Trim();
            }
            else
            {
                return dfUrl.Trim();
            }
        }
        /// <summary>
        /// Sleeps before each decrement, so the label reads (7) down to (0) over eight seconds.
        /// After one more second it calls Update on the UI thread, about nine seconds in all.
        /// </summary>
        void DoCountDown()
        {
            int count = 8;
            while (count > 0)
            {
                Thread.Sleep(1000);
                count--;
                InvokeAction(() =>
                {
                    btnUpdate.Text = string.Format("立即更新({0})", count);
                });
            }
            Thread.Sleep(1000);
            InvokeAction(() =>
            {
                Update();
            });

        }

        /// <summary>
        /// Cancel, Ok and Update share one footer spot, and each call here shows at most one of
        /// them.
        /// </summary>
        void SetBtnStatus(bool cancelStatus = false, bool okStatus = false, bool unUpdateStatus = false, bool updateStatus = false)
        {
            btnCancel.Visible = cancelStatus;
            btnOk.Visible = okStatus;
            btnUnUpdate.Visible = unUpdateStatus;
            btnUpdate.Visible = updateStatus;
        }
        /// <summary>
        /// All three panels share one position and size, and each call here makes exactly one
        /// visible.
        /// </summary>
        void SetPanelStatus(bool updateProgress = false, bool updateMsg = false, bool updateCheck = false)
        {
            pnlUpdateProgress.Visible = updateProgress;
            pnlUpdateMsg.Visible = updateMsg;
            pnlUpdateCheck.Visible = updateCheck;
        }
        /// <summary>
        /// Relaunches the application and then ends the whole process from any thread, including
        /// the background threads, without closing the form normally.
        /// </summary>
        void Exit()
        {
            string exeExc = "FenneVex.exe";
            AutoUpdater.Common.Utils.OpenApp(exeExc);
            Environment.Exit(0);
        }
        /// <summary>
        /// Applied when the window class is created, so the borderless form has the style from its
        /// first display.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;//#define CS_DROPSHADOW       0x00020000
                return cp;
            }
        }

        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            // Stores client coordinates; pnlTop is docked at (0,0), so its coordinates match the
            // form's.
            _mPoint.X = e.X;
            _mPoint.Y = e.Y;
        }

        private void FormMouseMove(object sender, MouseEventArgs e)
        {
            // Keeps the grabbed point under the cursor: a grab at (10,5) with the cursor at screen
            // (500,300) moves the form to (490,295).
            if (e.Button == MouseButtons.Left)
            {
                Point tempA = MousePosition;
                tempA.Offset(-_mPoint.X, -_mPoint.Y);
                Location = tempA;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; several Tag values hold the format patterns that the code above fills
        /// with the application name and version.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckUpdate));
            this.lblAppUpdateMsg = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTtitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnUpdate = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Label();
            this.btnUnUpdate = new System.Windows.Forms.Label();
            this.pnlUpdateCheck = new System.Windows.Forms.Panel();
            this.rtbMsg = new System.Windows.Forms.RichTextBox();
            this.lblUpdateVer = new System.Windows.Forms.Label();
            this.pnlUpdateProgress = new System.Windows.Forms.Panel();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.lblProgressMsg = new System.Windows.Forms.Label();
            this.pnlUpdateMsg = new System.Windows.Forms.Panel();
            this.lblUpdateMsg = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlUpdateCheck.SuspendLayout();
            this.pnlUpdateProgress.SuspendLayout();
            this.pnlUpdateMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAppUpdateMsg
            // 
            this.lblAppUpdateMsg.AutoSize = true;
            this.lblAppUpdateMsg.Location = new System.Drawing.Point(32, 17);
            this.lblAppUpdateMsg.Name = "lblAppUpdateMsg";
            this.lblAppUpdateMsg.Size = new System.Drawing.Size(107, 12);
            this.lblAppUpdateMsg.TabIndex = 4;
            this.lblAppUpdateMsg.Tag = "{0}-在线升级";
            this.lblAppUpdateMsg.Text = "商家助手-在线升级";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTtitle);
            this.pnlTop.Controls.Add(this.pbClose);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(401, 27);
            this.pnlTop.TabIndex = 5;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMouseDown);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMouseMove);
            // 
            // lblTtitle
            // 
            this.lblTtitle.AutoSize = true;
            this.lblTtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTtitle.ForeColor = System.Drawing.Color.White;
            this.lblTtitle.Location = new System.Drawing.Point(12, 9);
            this.lblTtitle.Name = "lblTtitle";
            this.lblTtitle.Size = new System.Drawing.Size(53, 12);
            this.lblTtitle.TabIndex = 9;
            this.lblTtitle.Tag = "{0}";
            this.lblTtitle.Text = "商家助手";
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(374, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(27, 27);
            this.pbClose.TabIndex = 8;
            this.pbClose.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(8, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 187);
            this.panel1.TabIndex = 7;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(22, 24);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(344, 152);
            this.textBox2.TabIndex = 5;
            this.textBox2.Text = "1.更新某班是的范德萨范德萨发的水电费等是否是否都是是对方是否对司法所";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 4;
            this.label1.Tag = "发现新版本-{0}{1}";
            this.label1.Text = "发现新版本-{0}{1}                 ";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.btnUpdate);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Controls.Add(this.btnOk);
            this.pnlFooter.Controls.Add(this.btnUnUpdate);
            this.pnlFooter.Controls.Add(this.lblAppUpdateMsg);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 202);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(401, 48);
            this.pnlFooter.TabIndex = 7;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(302, 12);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(85, 23);
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.Text = "立即更新(8)";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(302, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(302, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "确定";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUnUpdate
            // 
            this.btnUnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.btnUnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUnUpdate.Location = new System.Drawing.Point(223, 12);
            this.btnUnUpdate.Name = "btnUnUpdate";
            this.btnUnUpdate.Size = new System.Drawing.Size(71, 23);
            this.btnUnUpdate.TabIndex = 7;
            this.btnUnUpdate.Text = "暂不升级";
            this.btnUnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUpdateCheck
            // 
            this.pnlUpdateCheck.Controls.Add(this.rtbMsg);
            this.pnlUpdateCheck.Controls.Add(this.lblUpdateVer);
            this.pnlUpdateCheck.Location = new System.Drawing.Point(0, 32);
            this.pnlUpdateCheck.Name = "pnlUpdateCheck";
            this.pnlUpdateCheck.Size = new System.Drawing.Size(401, 167);
            this.pnlUpdateCheck.TabIndex = 8;
            // 
            // rtbMsg
            // 
            this.rtbMsg.BackColor = System.Drawing.Color.White;
            this.rtbMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMsg.Location = new System.Drawing.Point(25, 31);
            this.rtbMsg.Name = "rtbMsg";
            this.rtbMsg.ReadOnly = true;
            this.rtbMsg.Size = new System.Drawing.Size(349, 126);
            this.rtbMsg.TabIndex = 5;
            this.rtbMsg.Text = "1.时代发生的发生的身份";
            // 
            // lblUpdateVer
            // 
            this.lblUpdateVer.AutoSize = true;
            this.lblUpdateVer.Location = new System.Drawing.Point(23, 9);
            this.lblUpdateVer.Name = "lblUpdateVer";
            this.lblUpdateVer.Size = new System.Drawing.Size(209, 12);
            this.lblUpdateVer.TabIndex = 4;
            this.lblUpdateVer.Tag = "发现新版本-{0}{1}";
            this.lblUpdateVer.Text = "发现新版本-{0}{1}                 ";
            // 
            // pnlUpdateProgress
            // 
            this.pnlUpdateProgress.Controls.Add(this.progBar);
            this.pnlUpdateProgress.Controls.Add(this.lblProgressMsg);
            this.pnlUpdateProgress.Location = new System.Drawing.Point(0, 32);
            this.pnlUpdateProgress.Name = "pnlUpdateProgress";
            this.pnlUpdateProgress.Size = new System.Drawing.Size(401, 167);
            this.pnlUpdateProgress.TabIndex = 10;
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(33, 57);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(333, 12);
            this.progBar.TabIndex = 1;
            // 
            // lblProgressMsg
            // 
            this.lblProgressMsg.AutoSize = true;
            this.lblProgressMsg.Location = new System.Drawing.Point(31, 39);
            this.lblProgressMsg.Name = "lblProgressMsg";
            this.lblProgressMsg.Size = new System.Drawing.Size(167, 12);
            this.lblProgressMsg.TabIndex = 0;
            this.lblProgressMsg.Tag = "正在下载：{0}，请稍候...";
            this.lblProgressMsg.Text = "正在下载升级程序，请稍候...";
            // 
            // pnlUpdateMsg
            // 
            this.pnlUpdateMsg.Controls.Add(this.lblUpdateMsg);
            this.pnlUpdateMsg.Location = new System.Drawing.Point(0, 32);
            this.pnlUpdateMsg.Name = "pnlUpdateMsg";
            this.pnlUpdateMsg.Size = new System.Drawing.Size(401, 167);
            this.pnlUpdateMsg.TabIndex = 9;
            // 
            // lblUpdateMsg
            // 
            this.lblUpdateMsg.AutoSize = true;
            this.lblUpdateMsg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpdateMsg.Location = new System.Drawing.Point(69, 82);
            this.lblUpdateMsg.Name = "lblUpdateMsg";
            this.lblUpdateMsg.Size = new System.Drawing.Size(196, 14);
            this.lblUpdateMsg.TabIndex = 0;
            this.lblUpdateMsg.Tag = "您当前{0}已是最新的版本，无需更新！";
            this.lblUpdateMsg.Text = "正在为您检查更新，请稍候...";
            // 
            // FrmCheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(401, 250);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlUpdateMsg);
            this.Controls.Add(this.pnlUpdateCheck);
            this.Controls.Add(this.pnlUpdateProgress);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "在线升级-{0}";
            this.Text = "在线升级";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMouseMove);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlUpdateCheck.ResumeLayout(false);
            this.pnlUpdateCheck.PerformLayout();
            this.pnlUpdateProgress.ResumeLayout(false);
            this.pnlUpdateProgress.PerformLayout();
            this.pnlUpdateMsg.ResumeLayout(false);
            this.pnlUpdateMsg.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
