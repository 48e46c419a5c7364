/*
 * Drives the share and recharge windows of a signed-in main form through the App helpers, then
 * checks the main form's flags and the file that QQGroupChat writes. OpenShare registers the
 * callback for the share window before invoking lbShare_Click, so the test body runs while that
 * window is open. Each test's checks in a window are stored in outer variables and asserted only
 * after the window has closed. The last test calls InputValidation directly, with no windows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using demo2.Control_From;
using QQ;
using Xunit;
using static demo2.Tests.App;

namespace demo2.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so the ShareToQQ
    /// instance is disposed after every test in this class.
    /// </summary>
    public class ShareAndRechargeTests : IDisposable
    {
        /// <summary>
        /// The share window lives on, owning the message boxes it showed; disposing it keeps
        /// Mono's finalizers from laying out its disposed fonts when the test run ends.
        /// </summary>
        public void Dispose() => Run(() => ShareToQQ.GetInstance().Dispose());

        /// <summary>
        /// WhenShown is set up before the click so that it is already waiting when lbShare_Click
        /// shows the window.
        /// </summary>
        private static void OpenShare(MainForm main, Action<Form> act)
        {
            WhenShown(f => f is ShareToQQ, act);
            Handle(main, "lbShare_Click", Get<Label>(main, "lbShare"));
            ThrowModalError();
        }

        [Fact]
        public void TheAutoPushSendsEveryNewDrawToEveryGroupUntilStopped()
        {
            Run(() =>
            {
                var main = SignIn();
                // With the file removed, its existence in the later WaitFor can only come from the
                // draw sent during this test.
                File.Delete(QQGroupChat.FilePath);
                OpenShare(main, share =>
                {
                    // The full-width comma between the numbers must be accepted as a separator;
                    // IsNumberOrComma, in the last test, turns it into a plain comma.
                    Get<TextBox>(share, "tbQQGroup").Text = "61234567，71234567";
                    Click(Get<Button>(share, "btPush"));
                    share.Close();
                });
                Assert.True(main.QQPushing);
                Assert.True(Get<Label>(main, "lbPushing").Visible);
                NewDraw(main);
                // The wait is on the second group's text because the file may already exist after
                // only the first group is written.
                WaitFor(() => File.Exists(QQGroupChat.FilePath) && File.ReadAllText(QQGroupChat.FilePath).Contains("QQ群71234567"));
                var sent = File.ReadAllText(QQGroupChat.FilePath);
                Assert.Contains("QQ群61234567\r\n第" + MainFormBase.planNo + "期\r\n", sent);
                Assert.Contains("QQ群71234567\r\n第" + MainFormBase.planNo + "期\r\n", sent);
                // The window is kept so that, after the main form closes, the test can check it
                // was disposed along with it.
                Form opened = null;
                OpenShare(main, share =>
                {
                    opened = share;
                    // A second click on btPush, with the box unchanged, turns pushing off, so the
                    // next draw must leave the file as it was.
                    Click(Get<Button>(share, "btPush"));
                    share.Close();
                });
                Assert.False(main.QQPushing);
                NewDraw(main);
                Assert.Equal(sent, File.ReadAllText(QQGroupChat.FilePath));
                main.Close();
                Assert.True(opened.IsDisposed);
            });
        }

        [Fact]
        public void SharingRefusesAnEmptyBoxAndAWrongNumber()
        {
            Run(() =>
            {
                var main = SignIn();
                string empty = null, wrong = null;
                OpenShare(main, share =>
                {
                    var box = Get<TextBox>(share, "tbQQGroup");
                    var push = Get<Button>(share, "btPush");
                    box.Text = "";
                    empty = Message(() => Click(push));
                    // "1234" has four digits, one fewer than IsTrueQQ accepts, so the message
                    // names only that number while 61234567 passes.
                    box.Text = "61234567,1234";
                    wrong = Message(() => Click(push));
                    share.Close();
                });
                Assert.Equal("请输入QQ群号！", empty);
                Assert.Equal("QQ群号不正确：1234", wrong);
                Assert.False(main.QQPushing);
            });
        }

        /// <summary>
        /// The refusal of a code by the stand-in comes in a message box on the library's worker
        /// thread, which Mono's WinForms can't share with this test's UI thread; it was checked
        /// by hand.
        /// </summary>
        [Fact]
        public void RechargeOpensFromTheUserMenuAndAnEmptyCodeSendsNothing()
        {
            Run(() =>
            {
                var main = SignIn();
                Handle(main, "lbName_Click", Get<Label>(main, "lbName"));
                var menu = Get<UserControl_DrowDown_User>(main, "usercontrol_user");
                Assert.True(menu.Visible);
                string empty = null, code = null;
                var sentNothing = false;
                WhenShown(f => f is Recharge, recharge =>
                {
                    var box = Get<TextBox>(recharge, "tbCode");
                    empty = Message(() => Click(Get<Button>(recharge, "btOk")));
                    // After 500 ms of pumping, no open message box shows that the empty code
                    // brought no reply.
                    Pump(500);
                    sentNothing = !Application.OpenForms.Cast<Form>().Any(IsMessageBox);
                    // The box drops the hyphen, space and hash as the text is set, so it reads
                    // back as "abc123".
                    box.Text = "ab-c 12#3";
                    code = box.Text;
                    recharge.Close();
                });
                // Single throws unless the user menu holds exactly one button.
                Click(menu.Controls.OfType<Button>().Single());
                ThrowModalError();
                Assert.Equal("请输入充值码！", empty);
                Assert.True(sentNothing);
                Assert.Equal("abc123", code);
                var opened = false;
                WhenShown(f => f is Recharge, recharge => { opened = true; recharge.Close(); });
                // Recharge must also open from the main form's own button, not only from the user
                // menu.
                Handle(main, "btRecharge_Click", Get<Button>(main, "btRecharge"));
                Assert.True(opened);
            });
        }

        [Fact]
        public void TheInputRulesKeepOnlyWhatTheBoxesTake()
        {
            InputValidation.IsUserName("ab c-d_1", out var userName);
            Assert.Equal("abcd_1", userName);
            InputValidation.IsNumberOrComma("123，45a6", out var groups);
            Assert.Equal("123,456", groups);
            // IsTrueQQ accepts 5 to 14 digits: lengths 5 and 14 pass, lengths 4 and 15 fail, and
            // so does a letter among digits.
            Assert.True(InputValidation.IsTrueQQ("12345"));
            Assert.True(InputValidation.IsTrueQQ("12345678901234"));
            Assert.False(InputValidation.IsTrueQQ("1234"));
            Assert.False(InputValidation.IsTrueQQ("123456789012345"));
            Assert.False(InputValidation.IsTrueQQ("12345a"));
            Assert.True(InputValidation.IsNumbersAndLetters("a"));
            Assert.False(InputValidation.IsNumbersAndLetters("-"));
        }
    }
}
