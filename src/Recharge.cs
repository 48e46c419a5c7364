/*
 * A small fixed dialog where a recharge code is typed; every edit passes a filtered form of the
 * text to KeepInBox, and OK sends the code through the shared API object.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace demo2
{
    /// <summary>
    /// 充值窗口: the code goes to the server's recharge.
    /// </summary>
    public class Recharge : Form
    {
        private readonly TextBox tbCode = new TextBox { Location = new Point(90, 30), Size = new Size(200, 23) };
        private readonly Button btOk = new Button { Text = "确定", Location = new Point(120, 80), Size = new Size(80, 30) };

        public Recharge()
        {
            Text = "充值";
            Font = new Font("微软雅黑", 10f);
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = "充值码：", Location = new Point(20, 32), AutoSize = true });
            Controls.Add(tbCode);
            Controls.Add(btOk);
            tbCode.TextChanged += TbCode_TextChanged;
            btOk.Click += BtOk_Click;
        }

        /// <summary>
        /// Keeps letters and digits only.
        /// </summary>
        private void TbCode_TextChanged(object sender, EventArgs e)
        {
            // Each character is tested on its own with IsNumbersAndLetters, and the passing ones
            // are joined back in their original order.
            InputValidation.KeepInBox(tbCode, string.Concat(tbCode.Text.Where(c => InputValidation.IsNumbersAndLetters(c.ToString()))));
        }

        private void BtOk_Click(object sender, EventArgs e)
        {
            if (tbCode.Text == "")
            {
                MessageBox.Show("请输入充值码！");
                return;
            }
            // RechargeCode queues the request on a worker thread and returns at once, so the
            // dialog stays open; a failure goes to the API's message box, not to this window.
            Login.HuangMaApi.RechargeCode(tbCode.Text);
        }
    }
}
