/*
 * A single shared window that turns automatic pushing to QQ groups on and off. Starting checks and
 * stores the comma-separated group numbers and subscribes Push to the main window's
 * eventPushQQData; each raise then sends the period number and the plan text to every stored
 * group, and stopping unsubscribes it. The on/off state is the main window's QQPushing flag, so
 * the button label is rebuilt from it each time the window is shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QQ;

namespace demo2
{
    /// <summary>
    /// 分享到QQ群: pushes the draw number and the plan text to QQ groups on every new draw.
    /// </summary>
    public class ShareToQQ : Form
    {
        private static ShareToQQ instance;
        private readonly TextBox tbQQGroup = new TextBox { Location = new Point(20, 45), Size = new Size(340, 23) };
        private readonly Button btPush = new Button { Location = new Point(130, 90), Size = new Size(120, 30) };
        private string[] pushGroups;

        /// <summary>
        /// The one window, made anew once it was disposed.
        /// </summary>
        public static ShareToQQ GetInstance()
        {
            // Closing a form shown with Show disposes it, so a disposed instance is replaced
            // rather than shown again.
            if (instance == null || instance.IsDisposed) instance = new ShareToQQ();
            return instance;
        }

        private ShareToQQ()
        {
            Text = "分享到QQ群";
            Font = new Font("微软雅黑", 10f);
            ClientSize = new Size(380, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = "QQ群号（多个用逗号隔开）：", Location = new Point(20, 15), AutoSize = true });
            Controls.Add(tbQQGroup);
            Controls.Add(btPush);
            // The box starts from the saved group list.
            tbQQGroup.Text = Tools.UserConfig.QQGroup;
            tbQQGroup.TextChanged += TbQQGroup_TextChanged;
            btPush.Click += BtPush_Click;
            Shown += (sender, e) => ShowState();
        }

        private void TbQQGroup_TextChanged(object sender, EventArgs e)
        {
            InputValidation.IsNumberOrComma(tbQQGroup.Text, out var groups);
            InputValidation.KeepInBox(tbQQGroup, groups);
        }

        /// <summary>
        /// Starts the auto push, or stops it when it runs.
        /// </summary>
        private void BtPush_Click(object sender, EventArgs e)
        {
            var mainForm = MainFormBase.mainForm;
            if (mainForm.QQPushing)
            {
                mainForm.eventPushQQData -= Push;
                mainForm.QQPushing = false;
            }
            else
            {
                // Empty pieces are dropped: "123,,456," gives two groups, and "," gives none,
                // which shows the prompt.
                var groups = tbQQGroup.Text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (groups.Length == 0)
                {
                    MessageBox.Show("请输入QQ群号！");
                    return;
                }
                // Only the first group that fails IsTrueQQ is named, and pushing does not start.
                var wrong = groups.FirstOrDefault(g => !InputValidation.IsTrueQQ(g));
                if (wrong != null)
                {
                    MessageBox.Show("QQ群号不正确：" + wrong);
                    return;
                }
                // The groups are fixed at start, so later edits to the box change nothing until
                // pushing is stopped and started again.
                pushGroups = groups;
                mainForm.eventPushQQData += Push;
                mainForm.QQPushing = true;
            }
            ShowState();
        }

        private void ShowState()
        {
            btPush.Text = MainFormBase.mainForm.QQPushing ? "停止自动群发" : "开始自动群发";
        }

        private void Push()
        {
            foreach (var group in pushGroups)
            {
                QQGroupChat.Send(group, "第" + MainFormBase.planNo + "期\r\n" + MainFormBase.planData.ToStringToView());
            }
        }
    }
}
