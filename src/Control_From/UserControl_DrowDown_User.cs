/*
 * A one-button user menu whose button opens the recharge window modally over the main window,
 * behind a dimming shadow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tools;

namespace demo2.Control_From
{
    /// <summary>
    /// 用户菜单
    /// </summary>
    public class UserControl_DrowDown_User : UserControl
    {
        private readonly MainForm mainForm;

        public UserControl_DrowDown_User(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Size = new Size(114, 36);
            var btRechanrge = new Button { Text = "充值", Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, BackColor = Color.White, Font = new Font("微软雅黑", 10.5f) };
            btRechanrge.Click += btRechanrge_Click;
            Controls.Add(btRechanrge);
        }

        /// <summary>
        /// Opens the recharge window over the main window.
        /// </summary>
        public void btRechanrge_Click(object sender, EventArgs e)
        {
            // NewShadowWindow shows the window with ShowDialog and returns only after it closes,
            // so the using block disposes the recharge window once it is dismissed.
            using (var recharge = new Recharge())
            {
                NewWindowsForForm.NewShadowWindow(recharge, mainForm);
            }
        }
    }
}
