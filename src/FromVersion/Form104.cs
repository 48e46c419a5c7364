using System;
using System.Linq;
using demo2.Properties;
using LishiwangLib;

namespace demo2.FromVersion
{
    internal class Form104 : MainForm
    {
        public override int ListViewColumnWidth => 140;
        public override int ListViewColumnWidth2 => 120;
        public override string GetFromName()
        {
            return "好运来江苏快三计划软件";
        }

        public System.Collections.Generic.List<System.Windows.Forms.Label> allLable = new System.Collections.Generic.List<System.Windows.Forms.Label>();
        /// <summary>
        /// Earlier balls are disposed before drawing. Balls are 40 px wide on a 70 px step, level
        /// with NumPoint.Y. Three numbers sit at offsets 0, 70 and 140.
        /// </summary>
        public override void SetLotteryNum(string[] numbers)
        {
            allLable.ForEach(i => i.Dispose());
            allLable.Clear();
            var x = 0;
            foreach (var number in numbers)
            {
                var ball = new System.Windows.Forms.Label
                {
                    Size = new System.Drawing.Size(40, 40),
                    Location = new System.Drawing.Point(NumPoint.X + x, NumPoint.Y),
                    BackgroundImage = Resources.RedPoint,
                    BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch,
                    BackColor = System.Drawing.Color.Transparent,
                    Text = number,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Font = new System.Drawing.Font("微软雅黑", 17f),
                    ForeColor = System.Drawing.Color.White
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
                        web1.Navigate(string.IsNullOrEmpty(softads[0]?.imgpath) ? "" : softads[0]?.imgpath + "104.html");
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
