/*
 * A main form variant that sets its list column widths and name string. It draws drawn numbers as
 * large balls and picks its own ad page suffix, overriding base members only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using demo2.Properties;
using LishiwangLib;

namespace demo2.FromVersion
{
    internal class Form105 : MainForm
    {
        public override int ListViewColumnWidth => 140;
        public override int ListViewColumnWidth2 => 120;
        public override string GetFromName()
        {
            return "好运来吉林快三计划软件";
        }

        public List<Label> allLable = new List<Label>();
        /// <summary>
        /// Disposing the old balls takes them off the form first. Each 40 px ball steps 70 px,
        /// leaving a 30 px gap; three numbers land at 0, 70 and 140.
        /// </summary>
        public override void SetLotteryNum(string[] numbers)
        {
            allLable.ForEach(i => i.Dispose());
            allLable.Clear();
            var x= 0;
            foreach (var number in numbers)
            {
                var ball = new Label
                {
                    Size = new Size(40, 40),
                    Location = new Point(NumPoint.X + x, NumPoint.Y),
                    BackgroundImage = Resources.RedPoint,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    BackColor = Color.Transparent,
                    Text = number,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 17f),
                    ForeColor = Color.White
                };
                x += 70;
                this.Controls.Add(ball); allLable.Add(ball);
            }
        }

        protected override void HuangMaApiOnEventSoftAdLoadComPlention(DataClass<Softad[]> dataClass)
        {
            var softads = dataClass.data;
            // Runs on the UI thread. A missing second ad navigates web2 to "".
            this.BeginInvoke(new Action(() =>
            {
                if (softads.Any())
                {
                    try
                    {
                        // A first path P opens P + "105.html"; any navigation exception is
                        // swallowed.
                        web1.Navigate(string.IsNullOrEmpty(softads[0]?.imgpath) ? "" : softads[0]?.imgpath + "105.html");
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
