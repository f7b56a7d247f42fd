using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace FenneVex
{
    /// <summary>
    /// The host's main window: one entry per plug-in found beside the program
    /// (MelreRo.FenneVex.Plugin.*.dll, or .exe for 009, every IPlugIn in it), a theme colour switch, the
    /// shift handover, the plug-in forms it has opened, and the last notice a plug-in sent it.
    /// </summary>
    public class HostForm : Form, IAppContext, IPluginFormHolder
    {
        private static readonly Color[] ThemeColors = { Color.FromArgb(41, 128, 185), Color.FromArgb(39, 174, 96), Color.FromArgb(192, 57, 43) };
        private readonly Dictionary<string, BaseForm> _pluginForms = new Dictionary<string, BaseForm>();
        private readonly FlowLayoutPanel _entries = new FlowLayoutPanel();
        private readonly Label _notice = new Label { Dock = DockStyle.Bottom, Height = 48, ForeColor = Color.Red };
        private int _theme;

        public HostForm()
        {
            Text = "FenneVex - " + GlobalCacheService.Instance.ShopConfig.ShopName + " (" + GlobalCacheService.Instance.Session.UserName + ")";
            ClientSize = new Size(560, 300);
            StartPosition = FormStartPosition.CenterScreen;
            _entries.Dock = DockStyle.Fill;
            _entries.Padding = new Padding(12);
            Controls.Add(_entries);
            Controls.Add(_notice);
            foreach (var plugIn in PlugIns)
            {
                Button entry = new Button { Text = plugIn.Key, Size = new Size(120, 48), FlatStyle = FlatStyle.Flat, ForeColor = Color.White };
                entry.Click += (s, e) => OpenPlugIn(plugIn.Key);
                _entries.Controls.Add(entry);
            }
            Button theme = new Button { Text = "主题颜色", Size = new Size(120, 48) };
            theme.Click += (s, e) => ColorService.Instance.ChangeColor(ThemeColors[++_theme % ThemeColors.Length]);
            _entries.Controls.Add(theme);
            Button handover = new Button { Text = "交班", Size = new Size(120, 48) };
            handover.Click += (s, e) => HandOver();
            _entries.Controls.Add(handover);
            ColorService.Instance.OnAppColorChanged += (s, e) => PaintEntries();
            PaintEntries();
        }

        public IntPtr MainHandle
        {
            get { return Handle; }
        }

        /// <summary>Every plug-in beside the program, by name (the assembly's last part, e.g. "WangOrder").</summary>
        public static SortedDictionary<string, Type> PlugIns
        {
            get
            {
                SortedDictionary<string, Type> plugIns = new SortedDictionary<string, Type>();
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "MelreRo.FenneVex.Plugin.*.*").Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        types = ex.Types.Where(t => t != null).ToArray();
                    }
                    foreach (Type type in types.Where(t => typeof(IPlugIn).IsAssignableFrom(t) && !t.IsAbstract))
                    {
                        plugIns[assembly.GetName().Name.Split('.').Last()] = type;
                    }
                }
                return plugIns;
            }
        }

        public Dictionary<string, BaseForm> GetPluginForms()
        {
            return _pluginForms;
        }

        /// <summary>
        /// Creates the plug-in with this host as its AppContext and shows its form; a form still
        /// open is brought to the front instead.
        /// </summary>
        public BaseForm OpenPlugIn(string name)
        {
            BaseForm form;
            if (_pluginForms.TryGetValue(name, out form) && !form.IsDisposed)
            {
                form.Activate();
                return form;
            }
            Type type;
            if (!PlugIns.TryGetValue(name, out type))
            {
                MessageBox.Show(this, "没有这个插件：" + name);
                return null;
            }
            IPlugIn plugIn = (IPlugIn)Activator.CreateInstance(type);
            plugIn.AppContext = this;
            form = plugIn.CreatePlugInForm();
            form.PlugInName = name;
            _pluginForms[name] = form;
            form.Show(this);
            return form;
        }

        /// <summary>
        /// 交班: the signed-in staff member hands over. 009's and then 001's settlement dialog
        /// settle for them without asking (AutoSure): each prints its slip, saves it and closes.
        /// </summary>
        public void HandOver()
        {
            CashService service = new CashService(new OrderRepository(new CommonResultRepository()), new OrderRepository(new CommonResultRepository()), new WinformNotifyService());
            var session = GlobalCacheService.Instance.Session;
            SettlementItem last = service.GetLastSettlement(0);
            using (var cash = new MelreRo.FenneVex.Plugin.Cash.AccountFrm(last == null ? "无" : UnixTimeUtil.UnixTimeToDateTime(last.EndTime), service, service) { isLogOutChangeOnline = true, logOutPrewUserId = session.Id, logOutPrewUserName = session.UserName })
            {
                cash.Shown += (s, e) => cash.AutoSure();
                cash.ShowDialog(this);
            }
            last = service.GetLastSettlement(1);
            using (var prePay = new MelreRo.FenneVex.Plugin.PrePay.AccountFrm(last == null ? "无" : UnixTimeUtil.UnixTimeToDateTime(last.EndTime), service, service) { isLogOutChangeOnline = true, logOutPrewUserName = session.UserName })
            {
                prePay.Shown += (s, e) => prePay.AutoSure();
                prePay.ShowDialog(this);
            }
        }

        /// <summary>
        /// Message 1132 carries a plug-in's notice (DatalParam, e.g. 011's call for service): it is
        /// shown on the window at once, since the plug-in waits in SendMessage until it is handled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 1132)
            {
                _notice.Text = Marshal.PtrToStructure<MelreRo.FenneVex.Plugin.PrePay.DatalParam>(m.LParam).Data;
            }
            base.WndProc(ref m);
        }

        private void PaintEntries()
        {
            foreach (Button entry in _entries.Controls.OfType<Button>())
            {
                entry.BackColor = ColorService.Instance.NormalColor;
                entry.ForeColor = Color.White;
            }
        }
    }
}
