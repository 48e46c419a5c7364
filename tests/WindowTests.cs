/*
 * Drives the main form's window handlers by name through Handle and checks hover images by pixel
 * colour, dragging, minimising, and closing. Closing must also dispose a Login window. Last comes
 * Advertisement's placement, the QQ group it saves, and its timed and button closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static demo2.Tests.App;

namespace demo2.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Samples the top-left pixel to tell two images apart; the cast throws if the image isn't
        /// a Bitmap.
        /// </summary>
        private static Color Colour(Image image) => ((Bitmap)image).GetPixel(0, 0);

        [Fact]
        public void TheWindowMinimisesShowsHoverImagesAndIsDragged()
        {
            Run(() =>
            {
                var main = SignIn();
                var close = Get<Button>(main, "btClose");
                Handle(main, "btClose_MouseEnter", close);
                Assert.Equal(Color.White.ToArgb(), Colour(close.BackgroundImage).ToArgb());
                Handle(main, "btClose_MouseLeave", close);
                Assert.NotEqual(Color.White.ToArgb(), Colour(close.BackgroundImage).ToArgb());
                var grip = main.PointToScreen(new Point(10, 10));
                // The expected location is the cursor's screen position minus the grip's offset
                // from the window's corner. For example, a cursor at (500,300) and an offset of
                // (14,40) give (486,260).
                var expected = new Point(Control.MousePosition.X - (grip.X - main.Left), Control.MousePosition.Y - (grip.Y - main.Top));
                Handle(main, "MainFormBase_MouseDown", main, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                // The move event carries zero coordinates, so the expected location rests only on
                // Control.MousePosition, read before the mouse-down.
                Handle(main, "MainFormBase_MouseMove", main, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                Assert.Equal(expected, main.Location);
                Handle(main, "MainFormBase_MouseUp", main, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Handle(main, "btMin_Click", Get<Button>(main, "btMin"));
                WaitFor(() => main.WindowState == FormWindowState.Minimized, 5);
            });
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            Run(() =>
            {
                var main = SignIn();
                // Login.login is static, so it is saved and restored in finally for the tests that
                // run after this one.
                var keep = Login.login;
                var login = new Login();
                login.Show();
                try
                {
                    Handle(main, "btClose_Click", Get<Button>(main, "btClose"));
                    Assert.True(main.IsDisposed);
                    Assert.True(login.IsDisposed);
                }
                finally
                {
                    // The new Login subscribed to the static HuangMaApi event. Delegates with the
                    // same target and method compare equal, so this removes that subscription and
                    // the event no longer holds the disposed form.
                    Login.HuangMaApi.EventLoginComPletion -= (Action)Delegate.CreateDelegate(typeof(Action), login,
                        typeof(Login).GetMethod("HuangMaApi_EventLoginComPletion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
                    Login.login = keep;
                }
            });
        }

        [Fact]
        public void TheStartAdvertisementSavesItsQQGroupAndFadesOutAfterEightSeconds()
        {
            Run(() =>
            {
                // Clearing the group first means the wait can only succeed once the advertisement
                // has written it.
                Tools.UserConfig.QQGroup = "";
                var ad = new Advertisement();
                ad.Show();
                WaitFor(() => Tools.UserConfig.QQGroup == "61234567");
                // The advertisement must sit flush against the right edge of the primary screen.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Width - ad.Width, ad.Left);
                // Still open after 7 s but closed within the next wait, which brackets the
                // eight-second fade.
                Pump(7000);
                Assert.False(ad.IsDisposed);
                WaitFor(() => ad.IsDisposed, 5);
                var second = new Advertisement();
                second.Show();
                Pump(300);
                // button1 must close a second advertisement at once, before its timer runs out.
                Handle(second, "button1_Click", Get<Button>(second, "button1"));
                Assert.True(second.IsDisposed);
            });
        }
    }
}
