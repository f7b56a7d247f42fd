/*
 * Builds a fixed-size keyboard dialog around a read-only box seeded with the caller's text. All
 * fourteen buttons are placed by their index and feed one click handler, which edits the box
 * according to the button's caption. The caller reads Value once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>On-screen number keyboard (Utils.ShowKeyboardDialog): digits, point, back, clear, OK.</summary>
    public class NumKeyboardFrm : Form
    {
        /// <summary>
        /// Read-only, so the buttons are the only way to change the text that Value returns.
        /// </summary>
        private readonly TextBox _tbValue = new TextBox { Location = new Point(8, 8), Size = new Size(188, 29), Font = new Font("微软雅黑", 12F), ReadOnly = true };

        public string Value
        {
            get { return _tbValue.Text; }
        }

        public NumKeyboardFrm(string value, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Text = string.IsNullOrEmpty(title) ? "键盘" : title;
            ClientSize = new Size(204, 250);
            ShowInTaskbar = false;
            _tbValue.Text = value;
            Controls.Add(_tbValue);
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "←", "清空", "确定" };
            for (int i = 0; i < keys.Length; i++)
            {
                // The index sets each key's size and place: the first twelve form a 3-wide grid of
                // 60-pixel keys, so i = 10 (".") lands in column 1, row 3, at x = 72, y = 170;
                // keys 12 and 13 are 92 wide on row 4, at x = 8 and x = 104.
                var key = new Button { Text = keys[i], Name = "btnKey" + i, Font = new Font("微软雅黑", 11F), Size = new Size(i < 12 ? 60 : 92, 40), Location = new Point(8 + (i < 12 ? i % 3 * 64 : (i - 12) * 96), 44 + (i < 12 ? i / 3 : 4) * 42) };
                key.Click += Key_Click;
                Controls.Add(key);
            }
            // Index 13 is 确定, so reordering the keys array changes which button gets the colour.
            Controls["btnKey13"].BackColor = ColorService.Instance.NormalColor;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            switch (key)
            {
                case "←":
                    _tbValue.Text = _tbValue.Text.Length > 0 ? _tbValue.Text.Substring(0, _tbValue.Text.Length - 1) : string.Empty;
                    break;
                case "清空":
                    _tbValue.Text = string.Empty;
                    break;
                case "确定":
                    DialogResult = DialogResult.OK;
                    break;
                case ".":
                    if (!_tbValue.Text.Contains("."))
                    {
                        _tbValue.Text += key;
                    }
                    break;
                default:
                    _tbValue.Text += key;
                    break;
            }
        }
    }
}
