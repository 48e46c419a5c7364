/*
 * Builds the plan-picking panel: a row of period-count buttons that act as a single-choice group,
 * a clear button, and a CheckPlanList of plan labels toggled by clicks. The chosen count lives in
 * BtNo and is raised through EventBtNoChange, while the list reports each checked or unchecked
 * label and each clearing through its own events; the clear button just calls the list's Clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace demo2.Control_From
{
    /// <summary>
    /// 计划选择: the period-count buttons, a clear button and the check list of plans.
    /// </summary>
    public class UserControl_MainFrom_Plan : UserControl
    {
        private static readonly string[] PeriodCounts = { "1", "2", "3" };
        private readonly List<Button> btNos = new List<Button>();

        public event Action<string> EventBtNoChange;

        public CheckPlanList checkPlanList;

        /// <summary>
        /// 期数: the chosen period count.
        /// </summary>
        public string BtNo { get; private set; } = PeriodCounts[0];

        public UserControl_MainFrom_Plan(List<string> plans)
        {
            Size = new Size(702, 213);
            foreach (var no in PeriodCounts)
            {
                // btNos.Count is read before the add and the Tag holds the bare count, so the
                // buttons sit at x 10, 110 and 210 with Tags "1", "2" and "3".
                var button = NewButton(no + "期计划", new Point(10 + 100 * btNos.Count, 8));
                button.Tag = no;
                button.Click += BtNo_Click;
                btNos.Add(button);
            }
            // The lambda reads checkPlanList at click time, so assigning it on the next line is in
            // time.
            NewButton("清空", new Point(600, 8)).Click += (sender, e) => checkPlanList.Clear();
            checkPlanList = new CheckPlanList(plans) { Location = new Point(0, 46), Size = new Size(702, 167) };
            Controls.Add(checkPlanList);
            ShowBtNo();
        }

        private Button NewButton(string text, Point location)
        {
            var button = new Button { Text = text, Location = location, Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, Font = new Font("微软雅黑", 10f) };
            Controls.Add(button);
            return button;
        }

        private void BtNo_Click(object sender, EventArgs e)
        {
            var no = (string)((Button)sender).Tag;
            // Clicking the count that is already chosen does nothing and raises no event.
            if (no == BtNo) return;
            // BtNo is set before the highlight and the event, so both see the new count.
            BtNo = no;
            ShowBtNo();
            EventBtNoChange?.Invoke(no);
        }

        private void ShowBtNo()
        {
            foreach (var button in btNos)
            {
                var chosen = (string)button.Tag == BtNo;
                button.BackColor = chosen ? Color.FromArgb(239, 72, 72) : Color.White;
                button.ForeColor = chosen ? Color.White : Color.Black;
            }
        }
    }

    /// <summary>
    /// 计划列表: a label per plan, checked and unchecked by a click.
    /// </summary>
    public class CheckPlanList : FlowLayoutPanel
    {
        public event Action<Label> EventAddItem;
        public event Action<Label> EventRemoveItem;
        public event Action EventItemClear;

        public CheckPlanList(List<string> plans)
        {
            AutoScroll = true;
            foreach (var plan in plans)
            {
                var label = new Label
                {
                    Text = plan,
                    Size = new Size(120, 30),
                    Margin = new Padding(10, 8, 10, 8),
                    TextAlign = ContentAlignment.MiddleCenter,
                    BorderStyle = BorderStyle.FixedSingle,
                    Font = new Font("微软雅黑", 10f),
                    Cursor = Cursors.Hand
                };
                // Tag holds the checked state as a bool; Equals treats anything but true,
                // including the initial null, as unchecked.
                label.Click += (sender, e) => SetChecked(label, !Equals(label.Tag, true));
                Controls.Add(label);
                // Passing false keeps the initial uncheck from firing EventRemoveItem.
                SetChecked(label, false, false);
            }
        }

        /// <summary>
        /// Unchecks every checked plan, then tells that the list was cleared.
        /// </summary>
        public void Clear()
        {
            // The checked labels are gathered first and each then raises EventRemoveItem;
            // EventItemClear follows once, even when nothing was checked.
            foreach (var label in Controls.OfType<Label>().Where(l => Equals(l.Tag, true)).ToList())
            {
                SetChecked(label, false);
            }
            EventItemClear?.Invoke();
        }

        private void SetChecked(Label label, bool check, bool raise = true)
        {
            label.Tag = check;
            label.BackColor = check ? Color.FromArgb(239, 72, 72) : Color.White;
            label.ForeColor = check ? Color.White : Color.Black;
            // The new state picks the event: true raises EventAddItem, false raises
            // EventRemoveItem.
            if (raise) (check ? EventAddItem : EventRemoveItem)?.Invoke(label);
        }
    }
}
