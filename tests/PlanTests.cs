/*
 * Tests the main window's plan panel while signed in with paid time: checking, unchecking and
 * clearing plans, period-count buttons, the planner list, and new draws refreshing the issue,
 * numbers, history and forecasts. It also covers the sound toggle, switching lottery and keeping
 * that choice for the next sign-in, and copying plan text. The final test checks the PlanData
 * collection's ordering rules without any window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using demo2.Control_From;
using demo2.FromVersion;
using LishiwangLib;
using Xunit;
using static demo2.Tests.App;

namespace demo2.Tests
{
    public class PlanTests
    {
        /// <summary>
        /// Returns the first Button child with this text; First throws if there is none.
        /// </summary>
        private static Button Button(Control control, string text) =>
            control.Controls.OfType<Button>().First(b => b.Text == text);

        [Fact]
        public void CheckingUncheckingAndClearingPlansShowsTheirForecasts()
        {
            Run(() =>
            {
                var main = SignIn();
                // An hour of paid time, so plans get forecasts and not the expired notice.
                GivePaidTime(3600);
                var planner = Get<Label>(main, "lbJiHuaYuan").Text;
                var first = PlanLabel(main, 0);
                var second = PlanLabel(main, 1);
                Click(first);
                WaitFor(() => PlanText(main) != "");
                Click(second);
                WaitFor(() => PlanText(main).Contains(second.Text));
                // Each plan shows as its name, then "first-last期 planner：【numbers】", then a blank
                // line. Blocks follow check order; the first is matched in full, the second only
                // by name.
                Assert.Matches($"^{first.Text}\r\n\\d+-\\d+期 {planner}：【[0-9 ]+】\r\n\r\n{second.Text}\r\n", PlanText(main));
                // Clicking a checked label unchecks it and removes its block.
                Click(first);
                WaitFor(() => !PlanText(main).Contains(first.Text));
                Assert.StartsWith(second.Text, PlanText(main));
                Assert.False(Get<Label>(main, "lbTip").Visible);
                // 清空 empties the text, shows lbTip again and leaves lotteryPlay.PlanName empty.
                Click(Button(Plan(main), "清空"));
                WaitFor(() => PlanText(main) == "");
                Assert.True(Get<Label>(main, "lbTip").Visible);
                Assert.Empty(demo2.Login.HuangMaApi.lotteryPlay.PlanName);
            });
        }

        [Fact]
        public void APeriodCountChangeRefetchesTheForecasts()
        {
            Run(() =>
            {
                var main = SignIn();
                GivePaidTime(3600);
                Click(PlanLabel(main, 0));
                WaitFor(() => PlanText(main) != "");
                // With the default period count the range is one issue, such as 1001-1001; the
                // backreference requires both numbers to be equal.
                Assert.Matches(@"(\d+)-\1期", PlanText(main));
                Click(Button(Plan(main), "3期计划"));
                Assert.Equal("3", Plan(main).BtNo);
                WaitFor(() => !Regex.IsMatch(PlanText(main), @"(\d+)-\1期"));
                var issues = Regex.Match(PlanText(main), @"(\d+)-(\d+)期");
                // With 3 periods the range covers three issues, such as 1001-1003, so the end is
                // the start plus 2.
                Assert.Equal(long.Parse(issues.Groups[1].Value) + 2, long.Parse(issues.Groups[2].Value));
            });
        }

        [Fact]
        public void ThePlannerButtonTogglesThePlannerListAndAnotherPlannerRefetches()
        {
            Run(() =>
            {
                var main = SignIn();
                GivePaidTime(3600);
                var panel = Get<Panel>(main, "panel1");
                Click(PlanLabel(main, 0));
                WaitFor(() => PlanText(main) != "");
                // The first click puts the planner list in panel1, with the current planner first;
                // the second click puts the plan panel back as panel1's only child.
                Handle(main, "btPlanner_Click");
                var buttons = panel.Controls.OfType<UserControl_MainFrom_Planner>().Single().Controls[0].Controls.OfType<Button>().ToList();
                Assert.Equal(Get<Label>(main, "lbJiHuaYuan").Text, buttons[0].Text);
                Handle(main, "btPlanner_Click");
                Assert.Same(Plan(main), panel.Controls.Cast<Control>().Single());
                Handle(main, "btPlanner_Click");
                // After a third click, picking another planner updates lbJiHuaYuan, brings back
                // the plan panel and refetches forecasts under that planner's name.
                Click(buttons[1]);
                Assert.Equal(buttons[1].Text, Get<Label>(main, "lbJiHuaYuan").Text);
                Assert.Same(Plan(main), panel.Controls.Cast<Control>().Single());
                WaitFor(() => PlanText(main).Contains(buttons[1].Text + "："));
                // A window whose planners have not loaded yet.
                using (var loading = new Form103())
                {
                    // On a window that was never shown, whose planners have not loaded, the
                    // planner button and the closing handler must not throw.
                    Handle(loading, "btPlanner_Click");
                    Handle(loading, "MainFromBase_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
                }
            });
        }

        [Fact]
        public void ANewDrawShowsItsNumbersAndHistoryAndRefreshesThePlans()
        {
            Run(() =>
            {
                var main = (Form103)SignIn();
                GivePaidTime(3600);
                Click(PlanLabel(main, 0));
                WaitFor(() => PlanText(main) != "");
                var before = PlanText(main);
                var pushes = 0;
                // Counts eventPushQQData, which a new draw must raise exactly once.
                main.eventPushQQData += () => pushes++;
                NewDraw(main);
                var issue = MainFormBase.planNo;
                var numbers = MainFormBase.planNum.Split(',');
                var history = Get<ListView>(main, "listView1").Items[0];
                Assert.Equal("第" + issue + "期", Get<Label>(main, "lbStage").Text);
                Assert.Equal(issue, history.Text);
                // Each drawn number is padded to two digits and followed by a space; for example
                // "3,10" shows as "03 10 ".
                Assert.Equal(string.Concat(numbers.Select(n => n.PadLeft(2, '0') + " ")), history.SubItems[1].Text);
                Assert.Equal(numbers, main.allLable.Select(l => l.Text));
                WaitFor(() => PlanText(main) != before && pushes == 1);
                // Forecasts now start at the issue after the new draw.
                Assert.Contains((long.Parse(issue) + 1) + "-", PlanText(main));
            });
        }

        [Fact]
        public void TheSoundToggleSwitchesAndANewDrawPlaysTheTip()
        {
            Run(() =>
            {
                var main = SignIn();
                var box = Get<PictureBox>(main, "cboxMusic");
                // The first click turns the tip on and shows the hover image; MouseLeave then
                // shows the plain one.
                Handle(main, "CboxMusic_Click", box);
                Assert.True(Get<bool>(main, "tipNewPlay"));
                Assert.Same(Get<Image>(main, "isTipWriter"), box.BackgroundImage);
                Handle(main, "CboxMusic_MouseLeave", box);
                Assert.Same(Get<Image>(main, "isTip"), box.BackgroundImage);
                NewDraw(main);
                // With the tip on, a new draw must leave no message box open.
                Assert.Equal("", string.Concat(Application.OpenForms.Cast<Form>().Where(IsMessageBox).Select(MessageText)));
                Handle(main, "CboxMusic_Click", box);
                Assert.False(Get<bool>(main, "tipNewPlay"));
                Assert.Same(Get<Image>(main, "NoTipWriter"), box.BackgroundImage);
            });
        }

        [Fact]
        public void PickingAnotherLotteryChangesTheWindowAndIsShownAtTheNextStart()
        {
            // The planner each lottery is expected to show first.
            var planners = new Dictionary<string, string> { { "幸运飞艇", "飞龙" }, { "德国pk10", "德胜" }, { "意大利pk10", "罗马" } };
            Run(() =>
            {
                var main = SignIn();
                var label = Get<Label>(main, "lbLottey");
                var issue = Get<ListView>(main, "listView1").Items[0].Text;
                Click(PlanLabel(main, 0));
                WaitFor(() => PlanText(main) != "");
                Handle(main, "LbLottey_Click", label);
                var dropDown = UserControl_DrowDown_Lottery.GetControl();
                Assert.True(dropDown.Visible);
                // Picks neither the current lottery nor 幸运飞艇, so that removing the saved id below
                // by ",id" works and the fallback to 幸运飞艇 is an actual change.
                var pick = dropDown.Controls.OfType<Label>().First(l => l.Text != label.Text && l.Text != "幸运飞艇").Text;
                Click(dropDown.Controls.OfType<Label>().Single(l => l.Text == pick));
                Assert.False(dropDown.Visible);
                Assert.Equal(pick, label.Text);
                Assert.Equal(planners[pick], Get<Label>(main, "lbJiHuaYuan").Text);
                // The new lottery's plan list includes 冠亚和值.
                Assert.Contains("冠亚和值", Plan(main).checkPlanList.Controls.OfType<Label>().Select(l => l.Text));
                WaitFor(() => Get<ListView>(main, "listView1").Items[0].Text != issue);
                // After the wait for the new history, 1.5 s more lets any late forecast arrive;
                // the plan text must still be empty, because checked plans are not carried over to
                // the new lottery.
                Pump(1500);
                Assert.Equal("", PlanText(main));
                // The saved id is 107 for 德国pk10 and 108 for 意大利pk10.
                Assert.Equal(pick == "德国pk10" ? "107" : "108", demo2.Tools.UserConfig.LotteryId);
                var again = SignIn();
                Assert.Equal(pick, Get<Label>(again, "lbLottey").Text);
                Assert.Equal(planners[pick], Get<Label>(again, "lbJiHuaYuan").Text);
                // A saved lottery that the server no longer offers gives way to its first one.
                var soft = Server.Data.Softs.Single(s => s.Id == "103");
                var offered = soft.Lotteries;
                // Changes the shared server data; finally restores it so that later tests see
                // every lottery.
                soft.Lotteries = offered.Replace("," + demo2.Tools.UserConfig.LotteryId, "");
                try
                {
                    var first = SignIn();
                    Assert.Equal("幸运飞艇", Get<Label>(first, "lbLottey").Text);
                    Assert.Equal("飞龙", Get<Label>(first, "lbJiHuaYuan").Text);
                    Assert.Equal("103", demo2.Tools.UserConfig.LotteryId);
                }
                finally { soft.Lotteries = offered; }
            });
        }

        [Fact]
        public void CopyPutsThePlanTextOnTheClipboard()
        {
            Run(() =>
            {
                var main = SignIn();
                Click(PlanLabel(main, 0));
                WaitFor(() => PlanText(main) != "");
                var box = Get<TextBox>(main, "tbPlanData");
                var copy = Get<Label>(main, "lbCopy");
                Handle(main, "LbCopy_Click", copy);
                // Reading the Clipboard works because Run executes on the STA thread.
                Assert.Equal(box.Text, Clipboard.GetText());
                Assert.Equal("复制完成！", copy.Text);
                Handle(main, "LbCopy_MouseLeave", copy);
                Assert.Equal("一键复制", copy.Text);
                // copy_Click copies only the selection, here the first four characters.
                box.Select(0, 4);
                Handle(main, "copy_Click");
                Assert.Equal(box.Text.Substring(0, 4), Clipboard.GetText());
                box.SelectAll();
                var all = box.SelectionLength;
                box.Select(0, 0);
                Handle(main, "SelectAll_Click");
                Assert.Equal(all, box.SelectionLength);
                box.Select(0, 0);
                // Ctrl+A in the box selects everything, as the menu's select-all does.
                Handle(main, "TbPlanData_KeyDown", box, new KeyEventArgs(Keys.Control | Keys.A));
                Assert.Equal(all, box.SelectionLength);
            });
        }

        [Fact]
        public void PlanDataReplacesByNameRemovesAndEmptiesInOrder()
        {
            var data = new global::Tools.PlanData();
            var changes = 0;
            data.PlanDataChange += d => changes++;
            data.Add(new PlanResult { planname = "A", plan = "1" });
            data.Add(new PlanResult { planname = "B", plan = "2" });
            // Adding under an existing name replaces that plan in place, so A keeps its first
            // position and now holds 3.
            data.Add(new PlanResult { planname = "A", plan = "3" });
            Assert.Equal("A\r\n3\r\n\r\nB\r\n2\r\n\r\n", data.ToStringToView());
            data.Remove("A");
            Assert.Equal("B\r\n2\r\n\r\n", data.ToStringToView());
            data.SetAllPlan(new List<PlanResult> { new PlanResult { planname = "C", plan = "4" } });
            Assert.Equal("C\r\n4\r\n\r\n", data.ToStringToView());
            data.Clear();
            Assert.Equal("", data.ToStringToView());
            // Each of the six calls (three Add, Remove, SetAllPlan and Clear) raises
            // PlanDataChange once.
            Assert.Equal(6, changes);
        }
    }
}
