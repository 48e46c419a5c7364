/*
 * Pops up an ad in the screen's bottom-right corner: on load it requests the ad, and when the ad
 * arrives the browser shows its path while the form fades in, then after eight seconds it fades
 * out and closes, with timer_Close_Time starting timer_Colse.
 */
using System;
using System.Windows.Forms;
using LishiwangLib;

namespace demo2
{
    /// <summary>
    /// 广告页面
    /// </summary>
    public partial class Advertisement : Form
    {
        private string imgPath;

        public Advertisement()
        {
            InitializeComponent();
        }

        private void GuangGao_Load(object sender, EventArgs e)
        {
            Visible = false;
            Login.HuangMaApi.CompletionOfAdDownloads += load;
            Login.HuangMaApi.Advertisement();

            int height = Screen.PrimaryScreen.Bounds.Height;
            int workHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int width = Screen.PrimaryScreen.Bounds.Width;
            // With a bottom taskbar, Top works out to the working-area height minus the form
            // height: a 1080 px screen, 40 px taskbar and 300 px form give 740.
            int taskbarHeiht = height - workHeight;

            Top = height - Height - taskbarHeiht;
            Left = width - Width;
            

            Opacity = 0;
        }

        public void load(DataClass<StartAdvertising> result)
        {
            imgPath = result.data.imgpath;
            Tools.UserConfig.QQGroup = result.data.qq2;
            // Invoke runs the control work on the UI thread, as WinForms requires if the event is
            // raised from another thread.
            Invoke(new Action(() =>
            {
                webBrowser1.Navigate(imgPath);
                timer_Open.Start();
                timer_Close_Time.Start();
            }));
        }

        private void timer_Close_Time_Tick(object sender, EventArgs e)
        {
            timer_Colse.Start();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void GuangGao_FormClosing(object sender, FormClosingEventArgs e)
        {
            Login.HuangMaApi.CompletionOfAdDownloads -= load;
        }

        private void timer_Colse_Tick(object sender, EventArgs e)
        {
            if (Opacity == 0)
            {
                timer_Open.Stop();
                timer_Colse.Stop();
                timer_Close_Time.Stop();
                Close();
            }
            else
            {
                Opacity -= 0.1;
            }
        }

        private void timer_Open_Tick(object sender, EventArgs e)
        {
            if (Opacity == 1)
            {
                timer_Open.Stop();
            }
            else
            {
                // Adding 0.07 every 35 ms reaches 1.05 after 15 ticks; the Opacity setter clamps
                // that to 1, so the check above stops the fade.
                Opacity += 0.07;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
