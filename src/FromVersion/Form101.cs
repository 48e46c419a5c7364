/*
 * A main form variant that adds a lottery picker label and swaps the planner view when the user
 * picks a lottery. Planner data arrives first through a one-shot event handler. That handler then
 * requests the lottery id list and handles that once as well, so it can offer only lotteries that
 * have planners. The selected id is written to the API object, its play object and the user config
 * so they stay in step. The form also draws drawn numbers as ball labels and points two web views
 * at ad pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using demo2.Control_From;
using demo2.Properties;
using LishiwangLib;

namespace demo2.FromVersion
{
    internal class Form101 : MainForm
    {
        /// <summary>
        /// Planner data per lottery, filled once by the planner-load handler; the lottery-id
        /// handler and the selection handler read it, so neither may run before it is set.
        /// </summary>
        private List<lotteryAndPlannerData> lotteryAndPlannerDatas;
        private Label lbLottey;

        /// <summary>
        /// Moves and shrinks inherited controls to fit the larger layout, then adds the picker
        /// label on top.
        /// </summary>
        public Form101()
        {
            Size = new Size(1200, 718);
            BackgroundImage = Resources.MainFromBackGround111;
            lbStage.Location = new Point(lbStage.Location.X, lbStage.Location.Y + 30);
            lbLeftTime.Location = new Point(lbLeftTime.Location.X, lbLeftTime.Location.Y + 15);
            label4.Location = new Point(label4.Location.X, label4.Location.Y + 15);
            lbJiHuaYuan.Location = new Point(lbJiHuaYuan.Location.X, lbJiHuaYuan.Location.Y + 30);
            btPlannerDown.Location = new Point(btPlannerDown.Location.X, btPlannerDown.Location.Y + 30);
            panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + 30);
            lbTip.Location = new Point(lbTip.Location.X, lbTip.Location.Y + 30);
            lbShare.Location = new Point(lbShare.Location.X, lbShare.Location.Y + 30);
            lbPushing.Location = new Point(lbPushing.Location.X, lbPushing.Location.Y + 30);
            tbPlanData.Location = new Point(tbPlanData.Location.X, tbPlanData.Location.Y);
            tbPlanData.Size = new Size(tbPlanData.Size.Width, tbPlanData.Size.Height - 40);
            listView1.Location = new Point(listView1.Location.X, listView1.Location.Y + 5);
            listView1.Size = new Size(listView1.Size.Width, listView1.Size.Height - 40);
            web1.Location = new Point(web1.Location.X, web1.Location.Y + 8);
            web1.Size = new Size(web1.Size.Width, web1.Size.Height - 30);
            web2.Location = new Point(web2.Location.X, web2.Location.Y - 40);
            web2.Size = new Size(web2.Size.Width, web2.Size.Height);

            // The label's text comes from GetLotteryText, which may rewrite the configured id
            // during construction.
            lbLottey = new Label
            {
                Location = new Point(540, 60),
                Size = new Size(185, 30),
                Text = GetLotteryText(),
                BackColor = Color.Transparent,
                Font = new Font("微软雅黑", 12f),
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Resources.DropDown_down,
                ImageAlign = ContentAlignment.MiddleRight
            };
            lbLottey.Click += LbLottey_Click;
            Controls.Add(lbLottey);
        }

        /// <summary>
        /// Maps the configured id to the label text. Ids "1", "107" and "108" keep their own name.
        /// Any other id, including null, falls to the default case. That case resets both the
        /// config and the API to "1", so the label, the stored setting and later requests all name
        /// the same lottery.
        /// </summary>
        private string GetLotteryText()
        {
            var config = Tools.UserConfig;
            var lotteryStr = "";
            switch (config.LotteryId)
            {
                case "1":
                    lotteryStr = "重庆时时彩";
                    break;
                case "107":
                    lotteryStr = "德国pk10";
                    break;
                case "108":
                    lotteryStr = "意大利pk10";
                    break;
                default:
                    {
                        lotteryStr = "重庆时时彩";
                        config.LotteryId = "1";
                        Login.HuangMaApi.lotteryId = "1";
                        break;
                    }
            }

            return lotteryStr;
        }

        /// <summary>
        /// The handler is attached before the base method runs, so it is already in place when the
        /// planner data arrives.
        /// </summary>
        protected override void LoadPlanner()
        {
            Login.HuangMaApi.EventPlannerLoadComPletion201 += HuangMaApi_EventPlannerLoadComPletion201;
            base.LoadPlanner();
        }

        /// <summary>
        /// Runs once: it detaches itself, so a later planner load does not restart the chain. The
        /// id-list handler is attached before GetLotteryId is called, so a completion raised during
        /// that call still reaches it.
        /// </summary>
        private void HuangMaApi_EventPlannerLoadComPletion201(lotteryAndPlannerData[] obj)
        {
            lotteryAndPlannerDatas = obj.ToList();
            Login.HuangMaApi.EventPlannerLoadComPletion201 -= HuangMaApi_EventPlannerLoadComPletion201;
            Login.HuangMaApi.EventLotteryIdLoadComPletion += HuangMaApi_EventLotteryIdLoadComPletion;
            Login.HuangMaApi.GetLotteryId();
        }

        protected override void LoadNewPlay()
        {
            base.LoadNewPlay();
        }

        /// <summary>
        /// Also detaches itself so it handles one id list only. Example: the server lists ids 1,
        /// 107 and 108, but planner data exists only for 1 and 107; the drop-down then offers 1 and
        /// 107.
        /// </summary>
        private void HuangMaApi_EventLotteryIdLoadComPletion(List<LotteryId> obj)
        {
            Login.HuangMaApi.EventLotteryIdLoadComPletion -= HuangMaApi_EventLotteryIdLoadComPletion;
            // Only lotteries that have planners are offered.
            var lotteries = obj.FindAll(l => lotteryAndPlannerDatas.Exists(i => i.lotteryId == l.Lottery_id));
            var dropDown = new UserControl_DrowDown_Lottery(lotteries);
            dropDown.eventLotteryChange += DorwDown_eventLotteryChange;
            // The first forecast shown is for the configured lottery, the one the label shows. When
            // it has no planners, the first offered lottery is picked as the user would pick it.
            var lottery = lotteryAndPlannerDatas.Find(i => i.lotteryId == Tools.UserConfig.LotteryId);
            if (lottery == null)
            {
                // Invoke runs the selection on the UI thread and waits for it; lotteries[0] needs
                // at least one offered lottery.
                Invoke(new Action(() => DorwDown_eventLotteryChange(lotteries[0].Lottery_id, lotteries[0].Lottery_name)));
                return;
            }
            HuangMaApiOnEventPlannerLoadComPletion(lottery.lotteryData);
        }

        /// <summary>
        /// Handles a pick from the drop-down and the fallback pick at startup; the id is expected
        /// to be one with planner data, since Find returns null otherwise.
        /// </summary>
        private void DorwDown_eventLotteryChange(string lotteryId, string name)
        {
            UserControl_DrowDown_Lottery.GetControl().Close();
            lbLottey.Text = name;
            var lottery = lotteryAndPlannerDatas.Find(i => i.lotteryId == lotteryId);
            Login.HuangMaApi.lotteryId = lotteryId;
            Login.HuangMaApi.lotteryPlay.lotteryId = lotteryId;
            Tools.UserConfig.LotteryId = lotteryId;
            // Unhooks the old planner control so its clicks no longer reach this form once it is
            // replaced.
            if (userControlMainFromPlanner != null) userControlMainFromPlanner.EventPlannerClick -= UserControlMainFromPlannerOnEventPlannerClick;
            userControlMainFromPlanner = new UserControl_MainFrom_Planner(lottery.lotteryData);
            userControlMainFromPlanner.EventPlannerClick += UserControlMainFromPlannerOnEventPlannerClick;
            // Shows the first planner of the new lottery; First() needs at least one planner in
            // the list.
            RefPlanUserControl(lottery.lotteryData.planer.First(), lottery.lotteryData);
            planData.Clear();
            // The planner count and name are read only after RefPlanUserControl, so they come from
            // the state that call leaves behind.
            Login.HuangMaApi.lotteryPlay.Phasecount = userControlMainFromPlan.BtNo;
            Login.HuangMaApi.lotteryPlay.Planner = lbJiHuaYuan.Text;
            // Both reloads run after the id, planner and count are set, so they request data for
            // the new lottery.
            Login.HuangMaApi.lotteryPlay.NewPlay(true);
            Login.HuangMaApi.HistoryPlay(true);
        }

        private void LbLottey_Click(object sender, EventArgs e)
        {
            UserControl_DrowDown_Lottery.GetControl().Show((Label)sender, true);
        }

        public override int ListViewColumnWidth => 90;
        public override int ListViewColumnWidth2 => 240;

        public override string GetFromName()
        {
            return "好运来重庆时时彩计划软件";
        }

        public List<Label> allLable = new List<Label>();
        /// <summary>
        /// Disposing the old balls removes them from the form before new ones are drawn. Each ball
        /// is 30 px wide and placed 40 px after the last one, leaving a 10 px gap. For example,
        /// five numbers sit at offsets 0, 40, 80, 120 and 160.
        /// </summary>
        public override void SetLotteryNum(string[] numbers)
        {
            allLable.ForEach(i => i.Dispose());
            allLable.Clear();
            var x = 0;
            foreach (var number in numbers)
            {
                var ball = new Label
                {
                    Size = new Size(30, 30),
                    Location = new Point(NumPoint.X + x, NumPoint.Y + 25),
                    BackgroundImage = Resources.RedPoint,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    BackColor = Color.Transparent,
                    Text = number,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("宋体", 15f),
                    ForeColor = Color.White
                };
                x += 40;
                this.Controls.Add(ball); allLable.Add(ball);
            }
        }

        /// <summary>
        /// BeginInvoke queues the navigation on the UI thread and returns at once. A first path P
        /// opens P + "101.html". Navigation errors are swallowed, so a failed ad page leaves the
        /// form running.
        /// </summary>
        protected override void HuangMaApiOnEventSoftAdLoadComPlention(DataClass<Softad[]> dataClass)
        {
            var softads = dataClass.data;
            this.BeginInvoke(new Action(() =>
            {
                if (softads.Any())
                {
                    try
                    {
                        // A missing first path navigates to "", and so does a missing second ad.
                        web1.Navigate(string.IsNullOrEmpty(softads[0]?.imgpath) ? "" : softads[0]?.imgpath + "101.html");
                        web2.Navigate(softads.ElementAtOrDefault(1)?.imgpath ?? "");
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                }
            }));
        }
    }
}
