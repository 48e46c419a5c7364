/*
 * Builds a drop-down list with one clickable label per lottery and reports the clicked lottery's
 * id and name through eventLotteryChange. Show wraps this same control in a new Popup placed under
 * a label, Close closes the latest of those, and the static field keeps the most recently built
 * instance for GetControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LishiwangLib;
using PopupTool;

namespace demo2.Control_From
{
    /// <summary>
    /// 彩种下拉: one item per lottery.
    /// </summary>
    public class UserControl_DrowDown_Lottery : UserControl
    {
        private static UserControl_DrowDown_Lottery control;
        private Popup popup;

        public event Action<string, string> eventLotteryChange;

        public UserControl_DrowDown_Lottery(List<LotteryId> lotteries)
        {
            control = this;
            BackColor = Color.White;
            // Height grows with the list at 32 pixels a row, so five lotteries give 185 by 160
            // until Show narrows or widens it.
            Size = new Size(185, 32 * lotteries.Count);
            foreach (var lottery in lotteries)
            {
                var label = new Label
                {
                    Text = lottery.Lottery_name,
                    Dock = DockStyle.Top,
                    Height = 32,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 11f),
                    Cursor = Cursors.Hand
                };
                // The foreach variable is fresh on each pass, so each lambda reports its own
                // lottery.
                label.Click += (sender, e) => eventLotteryChange?.Invoke(lottery.Lottery_id, lottery.Lottery_name);
                Controls.Add(label);
                // Top-docked controls stack from the back of the z-order, so bringing each new
                // label forward keeps the rows in list order from top to bottom.
                label.BringToFront();
            }
        }

        /// <summary>
        /// The one made last.
        /// </summary>
        public static UserControl_DrowDown_Lottery GetControl()
        {
            return control;
        }

        /// <summary>
        /// Drops down under the label, as wide as the label when fitWidth.
        /// </summary>
        public void Show(Label label, bool fitWidth)
        {
            if (fitWidth) Width = label.Width;
            popup = new Popup(this);
            popup.Show(label, 0, label.Height);
        }

        public void Close()
        {
            popup?.Close();
        }
    }
}
