/*
 * Lays out one flat button per name in plannerAndPlan.planer inside a padded flow panel that fills
 * the control. A click raises EventPlannerClick with that button's name and the same
 * PlannerAndPlan object the control was built from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LishiwangLib;

namespace demo2.Control_From
{
    /// <summary>
    /// 计划员列表: one button per planner.
    /// </summary>
    public class UserControl_MainFrom_Planner : UserControl
    {
        public event Action<string, PlannerAndPlan> EventPlannerClick;

        public UserControl_MainFrom_Planner(PlannerAndPlan plannerAndPlan)
        {
            Name = "UserControl_MainFrom_Planner";
            Size = new Size(702, 213);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            foreach (var planner in plannerAndPlan.planer)
            {
                var button = new Button
                {
                    Text = planner,
                    Size = new Size(110, 36),
                    Margin = new Padding(10),
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 11f)
                };
                // Each pass captures its own planner, so every button reports its own name.
                button.Click += (sender, e) => EventPlannerClick?.Invoke(planner, plannerAndPlan);
                flow.Controls.Add(button);
            }
            Controls.Add(flow);
        }
    }
}
