/*
 * Tests sign-in through the real Login window. A good sign-in opens the server's version of the
 * main window, with the user name, customer-service QQ, paid time and issue labels filled in. The
 * tests also check that an empty password is refused, that the user name box drops unwanted
 * characters, and that expiring paid time returns to Login. After expiry, the closed window must
 * have no library or PlanData event subscriptions, and a second sign-in must still work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using demo2.Control_From;
using demo2.FromVersion;
using Xunit;
using static demo2.Tests.App;

namespace demo2.Tests
{
    public class LoginTests
    {
        [Fact]
        public void SignInOpensTheMainWindowOfTheVersionFilledFromTheServer()
        {
            Run(() =>
            {
                var main = SignIn();
                // With the demo account, the server data opens Form103.
                Assert.IsType<Form103>(main);
                Assert.False(LoginWindow.Visible);
                Assert.Equal(main.GetFromName(), main.Text);
                Assert.Equal("demo", Get<Label>(main, "lbName").Text);
                WaitFor(() => Get<Label>(main, "LbQQ").Text == "客服QQ：800012345");
                // Shows expired because SignIn resets paid time before signing in.
                WaitFor(() => Get<Label>(main, "lbLeftUseTime").Text == "已到期");
                Assert.Matches(@"^\d\d:\d\d$", Get<Label>(main, "lbLeftTime").Text);
                Assert.Matches(@"^第\d+期$", Get<Label>(main, "lbStage").Text);
            });
        }

        [Fact]
        public void AnEmptyFieldIsRefusedAndSendsNothing()
        {
            Run(() =>
            {
                // Takes whatever main window earlier tests left, possibly null; Assert.Same then
                // proves that the refused sign-in opened no new one.
                var main = MainFormBase.mainForm;
                Get<TextBox>(LoginWindow, "tbUserName").Text = "demo";
                Get<TextBox>(LoginWindow, "tbPassword").Text = "";
                Assert.Equal("请输入用户名和密码！", Message(() => Click(Get<Button>(LoginWindow, "btLogin"))));
                // Waits a second, long enough for any sign-in request to have finished, before
                // checking.
                Pump(1000);
                Assert.Same(main, MainFormBase.mainForm);
            });
        }

        [Fact]
        public void TheUserNameBoxKeepsOnlyUserNameCharacters()
        {
            Run(() =>
            {
                var box = Get<TextBox>(LoginWindow, "tbUserName");
                // Spaces and hyphens are dropped, so "de mo-01" becomes "demo01".
                box.Text = "de mo-01";
                Assert.Equal("demo01", box.Text);
                box.Text = "ab-cdef";
                Assert.Equal("abcdef", box.Text);
            });
        }

        /// <summary>
        /// Reads the delegate fields behind the events by name and returns their targets; an event
        /// with no handlers gives no targets.
        /// </summary>
        private static IEnumerable<object> Subscribers(object source, params string[] events) =>
            events.SelectMany(e => Get<Delegate>(source, e)?.GetInvocationList() ?? new Delegate[0]).Select(d => d.Target);

        /// <summary>
        /// Paid time given by a test's own call runs out: Login shows again, and a second sign-in
        /// opens a main window that works, with the closed one getting none of the events.
        /// </summary>
        [Fact]
        public void PaidTimeRunningOutReturnsToLoginAndSigningInAgainWorks()
        {
            Run(() =>
            {
                var first = SignIn();
                // Paid time runs out after 1.5 s, well within the 15 s WaitFor limit.
                GivePaidTime(1.5);
                WaitFor(() => LoginWindow.Visible && first.IsDisposed);
                var api = demo2.Login.HuangMaApi;
                // None of these events may still point at the disposed first window.
                Assert.DoesNotContain(first, Subscribers(MainFormBase.planData, "PlanDataChange")
                    .Concat(Subscribers(api, "EventCustomerServiceQQLoadComPlention"))
                    .Concat(Subscribers(api.lotteryPlay, "EventNewLotteryLoadComPletion", "EventPlanResultLoadComPletion",
                        "EventAllPlanResultLoadComPletion", "EventPlanResultUserExpired")));
                var second = SignIn();
                Assert.NotSame(first, second);
                WaitFor(() => UserControl_DrowDown_Lottery.GetControl() != null);
                Handle(second, "LbLottey_Click", Get<Label>(second, "lbLottey"));
                Click(UserControl_DrowDown_Lottery.GetControl().Controls.OfType<Label>().First(l => l.Text == "意大利pk10"));
                Assert.Equal("意大利pk10", Get<Label>(second, "lbLottey").Text);
                Click(PlanLabel(second, 0));
                // The account has expired, so checking a plan on the new window shows the expired
                // notice instead of a forecast.
                WaitFor(() => PlanText(second).Contains("您的账号已到期，请充值后使用！"));
            });
        }
    }
}
