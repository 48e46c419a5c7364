/*
 * Shows the lottery plan window: the current issue and its numbers, a countdown, the draw history,
 * the text of the checked plans and two ad panes, all driven by HuangMaApi callbacks that override
 * MainFormBase and are marshalled onto the UI thread. When the planner list arrives, a planner
 * control is built and the first planner's plan control is loaded, which requests history and the
 * new plan. Checking or unchecking plans keeps AllPlanRef, planData and the API's PlanName list in
 * step, and each planData change rewrites the text box. A new issue number sets a push flag that
 * sends InvokeEventPushQQData once the all-plan results have arrived.
 */
using LishiwangLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using demo2.Control_From;
using PopupTool;
using Tools;
using static demo2.Login;
using System.Media;
using demo2.Properties;

namespace demo2
{
    public partial class MainForm : MainFormBase
    {

        private UserControl_DrowDown_User usercontrol_user;
        private ShareToQQ ShareToQQForm;
        /// <summary>
        /// Stays null until the planner list has loaded; btPlanner_Click relies on that to do
        /// nothing before then.
        /// </summary>
        protected UserControl_MainFrom_Planner userControlMainFromPlanner = null;
        /// <summary>
        /// Holds the plan control currently in use. LoadNewPlay and the check-list handlers read
        /// its BtNo, so it must exist before they run.
        /// </summary>
        protected UserControl_MainFrom_Plan userControlMainFromPlan = null;
        protected Point NumPoint = new Point(767, 135);
        /// <summary>
        /// The four tip images are loaded once and kept here. The music box handlers compare images
        /// by reference, so the box may only ever be given these four instances.
        /// </summary>
        private Image isTip = Resources.消息提示音;
        private Image isTipWriter = Resources.消息提示音writer;
        private Image NoTip = Resources.关闭提示音;
        private Image NoTipWriter = Resources.关闭提示音writer;
        /// <summary>
        /// Set when a new issue number arrives and cleared once InvokeEventPushQQData has been
        /// called for it.
        /// </summary>
        private bool push = false;
        private bool _qQPushing;
        /// <summary>
        /// Whether a sound plays on a new issue. It starts false, which matches the NoTip image set
        /// in the constructor, and only CboxMusic_Click changes it.
        /// </summary>
        private bool tipNewPlay = false;

        /// <summary>
        /// The current planner is whatever lbJiHuaYuan shows. The planner click handler compares
        /// against the same text, so the label must be updated before any request is made.
        /// </summary>
        public override string Planner
        {
            get { return lbJiHuaYuan.Text; }
        }

        public virtual int ListViewColumnWidth { get; }

        public virtual int ListViewColumnWidth2 { get; }

        /// <summary>
        /// Setting this also shows or hides the "pushing" label, so the indicator cannot drift from
        /// the flag.
        /// </summary>
        public override bool QQPushing
        {
            get => _qQPushing;
            set
            {
                lbPushing.Visible = value;
                _qQPushing = value;
            }
        }



        /// <summary>
        /// The designer's two columns are thrown away and rebuilt. Their widths come from virtual
        /// properties a derived form can override; in this class they stay 0. The virtual getters
        /// run here in the constructor, before any derived constructor body.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Matches the initial tipNewPlay value of false.
            cboxMusic.BackgroundImage = NoTip;
            DoubleBuffered = true;
            this.Text = GetFromName();
            listView1.Columns.Clear();
            ColumnHeader Num = new ColumnHeader();

            Num.Name = "Num";

            Num.Width = ListViewColumnWidth;

            listView1.Columns.Add(Num);

            ColumnHeader Number = new ColumnHeader();

            Number.Name = "Number";

            Number.Width = ListViewColumnWidth2;

            listView1.Columns.Add(Number);

        }

        /// <summary>
        /// Publishes this form through the shared mainForm field before LoadData, so callbacks
        /// started by LoadData can find it.
        /// </summary>
        private void MainFrom_Load(object sender, EventArgs e)
        {
            mainForm = this;
            // The drop-down user control is created once and reused by every lbName click and by
            // the recharge button.
            usercontrol_user = new UserControl_DrowDown_User(this);
            lbTap.Text = GetFromName();
            lbName.Text = HuangMaApi.UserName;
            LoadData();
        }

        /// <summary>
        /// Requests both history and the new plan for the selected button number, the current
        /// planner and every checked plan name.
        /// </summary>
        protected override void LoadNewPlay()
        {
            HuangMaApi.GetHisToryPlanAndNewPlan(userControlMainFromPlan.BtNo, lbJiHuaYuan.Text, AllPlanRef);
        }

        /// <summary>
        /// Only the BeginInvoke call is inside the try. An exception it raises, such as when the
        /// window handle does not exist, is dropped, but the label update runs later on the UI
        /// thread, outside this handler.
        /// </summary>
        protected override void HuangMaApi_EventCustomerServiceQQLoadComPlention(DataClass<CustomerServiceQQ> obj)
        {
            try
            {
                BeginInvoke(new Action(() => { LbQQ.Text = obj.data.title + obj.data.qq; }));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The first ad's imgpath goes to web1 and the second's to web2. A missing ad, or one with
        /// a null imgpath, navigates to "". For example, a one-element array sends "" to web2.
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
                        web1.Navigate(softads[0]?.imgpath ?? "");

                        web2.Navigate(softads.ElementAtOrDefault(1)?.imgpath ?? "");

                    }
                    catch (Exception)
                    {
                    }
                }
            }));
        }

        /// <summary>
        /// Invoke blocks the API's calling thread until the UI has applied the new issue.
        /// </summary>
        protected override void HuangMaApiOnEventNewLotteryLoadComPletion
            (DataClass<nextPlan> dataClass)
        {
            this.Invoke(new Action(() =>
            {
                lbStage.Text = "第" + dataClass.data.num + "期";

                // The number string is comma-separated; for example "3,12,7" becomes three entries
                // passed to SetLotteryNum.
                string[] numbers = dataClass.data.number.Split(new char[] { ',' });
                SetLotteryNum(numbers);


                MainFormBase.planNum = dataClass.data.number;
                MainFormBase.planNo = dataClass.data.num;

                // Compared with the last issue seen, so a repeated callback for the same issue
                // neither plays the tip nor pushes twice.
                if (lastplanNo != MainFormBase.planNo)
                {
                    if (this.tipNewPlay)
                    {
                        var player = new SoundPlayer(Resources.ResourceManager.GetStream("tip"));
                        player.Play();
                    }
                    lastplanNo = MainFormBase.planNo;
                    push = true;
                    // With no plans checked, nothing else will consume the push flag, so the push
                    // fires at once. Otherwise HuangMaApiOnEventAllPlanResultLoadComPletion sends
                    // it after planData has the fresh results.
                    if (AllPlanRef.Count == 0) { InvokeEventPushQQData(); push = false; }
                }

                // Each issue update also asks for the history list, which arrives in
                // HuangMaApiOnEventHistoryPlanLoadCompletion.
                HuangMaApi.HistoryPlay(false);


            }));


        }

        protected override void HuangMaApiOnEventPlannerLoadComPletion
            (PlannerAndPlan data)
        {
            // The old control's handler is detached before the control is replaced, so a later
            // planner list does not leave the form subscribed twice.
            if (userControlMainFromPlanner != null)
            {
                userControlMainFromPlanner.EventPlannerClick
                    -= UserControlMainFromPlannerOnEventPlannerClick;
            }
            userControlMainFromPlanner = new UserControl_MainFrom_Planner(data);
            userControlMainFromPlanner.EventPlannerClick += UserControlMainFromPlannerOnEventPlannerClick;

            this.Invoke(new Action(() =>
            {
                // Loads the first planner in the list by default; an empty planer list would make
                // First throw.
                LoadPlanUserControl(data.planer.First(), data);
            }));

        }

        protected void UserControlMainFromPlannerOnEventPlannerClick(string planner, PlannerAndPlan plans)
        {
            // Clicking the planner that is already shown does nothing. Switching keeps the same
            // plan control and its checked plans, and only re-requests results for the new
            // planner.
            if (planner != lbJiHuaYuan.Text)
            {
                lbJiHuaYuan.Text = planner;
                panel1.Controls.Clear();
                panel1.Controls.Add(userControlMainFromPlan);
                HuangMaApi.lotteryPlay.GetPlanResult(userControlMainFromPlan.BtNo, lbJiHuaYuan.Text, AllPlanRef, true);
            }
        }

        /// <summary>
        /// Builds a new plan control from the planner's plan names and wires its button and
        /// check-list events. LoadNewPlay must come after the control is in place because it reads
        /// BtNo.
        /// </summary>
        protected void LoadPlanUserControl(string planner, PlannerAndPlan plans)
        {

            lbJiHuaYuan.Text = planner;
            panel1.Controls.Clear();
            userControlMainFromPlan =
                new UserControl_MainFrom_Plan(plans.planname.ToList());
            userControlMainFromPlan.EventBtNoChange += UserControlMainFromPlanOnEventBtNoChange;
            userControlMainFromPlan.checkPlanList.EventAddItem += CheckPlanListOnEventAddItem;
            userControlMainFromPlan.checkPlanList.EventRemoveItem += CheckPlanListOnEventRemoveItem;
            userControlMainFromPlan.checkPlanList.EventItemClear += CheckPlanListOnEventItemClear;
            panel1.Controls.Add(userControlMainFromPlan);

            LoadNewPlay();

        }

        /// <summary>
        /// Same setup as LoadPlanUserControl, but it does not call LoadNewPlay, so no data is
        /// requested. The new plan control has nothing checked, so neither have the plan lists.
        /// </summary>
        protected void RefPlanUserControl(string planner, PlannerAndPlan plans)
        {
            AllPlanRef.Clear();
            HuangMaApi.lotteryPlay.PlanName.Clear();
            lbJiHuaYuan.Text = planner;
            panel1.Controls.Clear();
            userControlMainFromPlan =
                new UserControl_MainFrom_Plan(plans.planname.ToList());
            userControlMainFromPlan.EventBtNoChange += UserControlMainFromPlanOnEventBtNoChange;
            userControlMainFromPlan.checkPlanList.EventAddItem += CheckPlanListOnEventAddItem;
            userControlMainFromPlan.checkPlanList.EventRemoveItem += CheckPlanListOnEventRemoveItem;
            userControlMainFromPlan.checkPlanList.EventItemClear += CheckPlanListOnEventItemClear;
            panel1.Controls.Add(userControlMainFromPlan);

        }

        /// <summary>
        /// A new button number refetches every checked plan, passing AllPlanRef as one list.
        /// </summary>
        private void UserControlMainFromPlanOnEventBtNoChange(string btNo)
        {
            HuangMaApi.lotteryPlay.GetPlanResult(btNo, lbJiHuaYuan.Text, AllPlanRef, true);
        }

        /// <summary>
        /// Only AllPlanRef is emptied here; planData and the API's PlanName list are left as they
        /// are.
        /// </summary>
        private void CheckPlanListOnEventItemClear()
        {
            AllPlanRef.Clear();
        }

        /// <summary>
        /// Removes the plan name from all three lists so later refreshes and the text view no
        /// longer include it.
        /// </summary>
        private void CheckPlanListOnEventRemoveItem(Label label)
        {
            AllPlanRef.Remove(label.Text);
            planData.Remove(label.Text);
            HuangMaApi.lotteryPlay.PlanName.Remove(label.Text);
        }

        /// <summary>
        /// Adds the name to AllPlanRef for later full refreshes, but fetches just this one plan
        /// now, as a single-item list.
        /// </summary>
        private void CheckPlanListOnEventAddItem(Label label)
        {
            AllPlanRef.Add(label.Text);
            HuangMaApi.lotteryPlay.GetPlanResult(userControlMainFromPlan.BtNo, lbJiHuaYuan.Text,
                new List<string>() { label.Text }, false);
        }

        /// <summary>
        /// With no data, a placeholder result is stored under the requested plan name with the
        /// response msg as its text. For example, for ["A"] and an empty data array, planData gets
        /// planname "A" with plan set to msg.
        /// </summary>
        protected override void HuangMaApiOnEventPlanResultLoadComPletion(DataClass<PlanResult[]> dataClass
            , List<string> planName)
        {
            planData.Add(dataClass.data?.FirstOrDefault() ?? new PlanResult()
            {
                planname = planName.First(),
                plan = dataClass.msg,
            });
        }

        /// <summary>
        /// planData is replaced first so that the pushed content reflects these results. The push
        /// is queued with BeginInvoke and the flag is cleared right away, so a second result set
        /// cannot push again.
        /// </summary>
        protected override void HuangMaApiOnEventAllPlanResultLoadComPletion(DataClass<PlanResult[]> dataClass)
        {
           planData.SetAllPlan( dataClass.data.ToList());
            if (push)
            {
                this.BeginInvoke(new Action(() =>
                {
                    InvokeEventPushQQData();
                }));
                push = false;
            }
        
        }

        protected override void HuangMaApiOnEventHistoryPlanLoadCompletion
            (DataClass<historyPlay[]> dataClass)
        {
            this.Invoke(new Action(() =>
            {
                // The list is rebuilt from scratch for each history response.
                listView1.Items.Clear();
                int i = 1;
                foreach (var item in dataClass.data)
                {
                    ListViewItem listViewItem =
                        new ListViewItem
                        {
                            Text = item.num,
                            Font = new Font("微软雅黑", 11),
                            ForeColor = Color.FromArgb(215, 33, 12)
                        };
                    // Rows 1, 3, 5… get the light background, so the list is striped starting from
                    // the first row.
                    if (i % 2 == 1)
                        listViewItem.BackColor = Color.FromArgb(254, 253, 248);

                    i++;
                    listViewItem.UseItemStyleForSubItems = false;
                    // A 1×30 image list sets the row height to 30 pixels in Details view; the same
                    // setting is applied on every row.
                    ImageList  imgList =new ImageList();
                    imgList.ImageSize = new Size(1 , 30);
                    listView1.SmallImageList = imgList;
                    string str = null;
                    // Each number is padded to two digits and followed by a space: "3,12,7"
                    // becomes "03 12 07 ". Concatenating onto a null string yields plain text.
                    foreach (var number in item.number.Split(new char[] { ',' }))
                    {
                        str += number.PadLeft(2, '0')+" ";
                    }
                    // The item's own style is turned off above so this sub-item keeps its blue
                    // text, while taking the row's stripe color.
                    listViewItem.SubItems.AddRange(new ListViewItem.ListViewSubItem[]
                    {
                        new ListViewItem.ListViewSubItem
                        {
                            Text =str,
                            Font = new Font("微软雅黑", 11),
                            ForeColor = Color.FromArgb(49, 66, 144),
                            BackColor = listViewItem.BackColor
                        }
                    });
                    listView1.Items.AddRange(new ListViewItem[] { listViewItem });
                }
            }));
        }

        /// <summary>
        /// Draws a 1-pixel white frame inset to Width−2 and Height−2; for the 88×30 label the
        /// corners are (0,0) and (86,28).
        /// </summary>
        private void lbJiHua_Paint(object sender, PaintEventArgs e)
        {
            var label = (Label)sender;
            var pen = new Pen(Color.White, 1);
            e.Graphics.DrawLine(pen, 0, 0, 0, label.Height - 2);
            e.Graphics.DrawLine(pen, 0, 0, label.Width - 2, 0);
            e.Graphics.DrawLine(pen, label.Width - 2, label.Height - 2, 0, label.Height - 2);
            e.Graphics.DrawLine(pen, label.Width - 2, label.Height - 2, label.Width - 2, 0);
            pen.Dispose();
        }

        private void button1_Paint(object sender, PaintEventArgs e)
        {
            var btn = (Button)sender;
            var pen = new Pen(Color.White, 1);
            e.Graphics.DrawLine(pen, 0, 0, 0, btn.Height - 2);
            e.Graphics.DrawLine(pen, 0, 0, btn.Width - 2, 0);
            e.Graphics.DrawLine(pen, btn.Width - 2, btn.Height - 2, 0, btn.Height - 2);
            e.Graphics.DrawLine(pen, btn.Width - 2, btn.Height - 2, btn.Width - 2, 0);
            pen.Dispose();
        }

        /// <summary>
        /// Before the planners have loaded there is nothing to toggle.
        /// </summary>
        private void btPlanner_Click(object sender, EventArgs e)
        {
            // Toggles the panel between the planner list and the plan control. Before the planners
            // have loaded there is nothing to toggle.
            if (userControlMainFromPlanner == null) return;
            // Looks only at the panel's direct children by name to tell which of the two controls
            // is showing, then swaps in the other one.
            if (panel1.Controls.Find(userControlMainFromPlanner.Name, false).Any())
            {
                panel1.Controls.Clear();
                panel1.Controls.Add(userControlMainFromPlan);
            }
            else
            {
                panel1.Controls.Clear();
                panel1.Controls.Add(userControlMainFromPlanner);
            }
        }

        /// <summary>
        /// The new browser window is always cancelled. The control's status text is tried as an
        /// absolute URI, and only http or https targets are opened through Process.Start.
        /// </summary>
        private void web_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Uri uri;
            if (Uri.TryCreate(((WebBrowser)sender).StatusText, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void MainFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            ShareToQQForm?.Dispose();
        }

        /// <summary>
        /// Closing this window also closes the Login form that is reachable through Login.login.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
             Close();
            Login.login.Close();
        }

        private void btMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void lbName_Click(object sender, EventArgs e)
        {
            var location = ((Label)sender).Location;
            var popup = new Popup(usercontrol_user);
            // Shows the user drop-down 20 pixels right of and 30 pixels below the name label's
            // top-left corner.
            popup.Show(this, location.X + 20, location.Y + 30);
        }

        /// <summary>
        /// Refreshes the two countdown labels from strings kept by HuangMaApi; the timer's interval
        /// is 1000 ms.
        /// </summary>
        protected override void timer1_Tick(object sender, EventArgs e)
        {


            lbLeftUseTime.Text = HuangMaApi.StrReTime;
            lbLeftTime.Text = HuangMaApi.NextPlanLeftTime;
        }

        /// <summary>
        /// These must mirror the subscriptions made in LoadPlanUserControl and the planner load.
        /// A window closed before its plan control has loaded has nothing to detach.
        /// </summary>
        protected override void ClosingRemoveEvent()
        {
            // The planner handler is detached as well, because the planner control always exists
            // once a plan control has been built.
            if (userControlMainFromPlan == null) return;
            userControlMainFromPlanner.EventPlannerClick
         -= UserControlMainFromPlannerOnEventPlannerClick;
            userControlMainFromPlan.EventBtNoChange -= UserControlMainFromPlanOnEventBtNoChange;
            userControlMainFromPlan.checkPlanList.EventAddItem -= CheckPlanListOnEventAddItem;
            userControlMainFromPlan.checkPlanList.EventRemoveItem -= CheckPlanListOnEventRemoveItem;
            userControlMainFromPlan.checkPlanList.EventItemClear -= CheckPlanListOnEventItemClear;
        }

        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_close_write;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.btn_close_gray;
        }

        private void btMin_MouseEnter(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_min_write;
        }

        private void btMin_MouseLeave(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_min_gray;
        }

        private void lbName_MouseEnter(object sender, EventArgs e)
        {
            lbName.Image = Resources.down_square_writer;
        }

        private void lbName_MouseLeave(object sender, EventArgs e)
        {
            lbName.Image = Resources.down_square_Gray;
        }

        private void lbShare_MouseEnter(object sender, EventArgs e)
        {
            lbShare.Image = Resources.Share_Break;
        }

        private void lbShare_MouseLeave(object sender, EventArgs e)
        {
            lbShare.Image = Resources.Share_Gray;
        }

        private void btRecharge_MouseEnter(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_write2;
        }

        private void btRecharge_MouseLeave(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_write;
        }

        /// <summary>
        /// Pressing the button drops the hover image back to the normal one.
        /// </summary>
        private void btRecharge_MouseDown(object sender, MouseEventArgs e)
        {
            var btn = (Button)sender;
            btn.BackgroundImage = Resources.bt_write;
        }

        /// <summary>
        /// Leaving restores the plain image of whichever state, off or on, the hover image showed.
        /// </summary>
        private void CboxMusic_MouseLeave(object sender, EventArgs e)
        {
            var box = (PictureBox)sender;
            if (box.BackgroundImage == NoTipWriter)
            {
                box.BackgroundImage = NoTip;
            }
            else
            {
                box.BackgroundImage = isTip;
            }
        }

        private void CboxMusic_MouseEnter(object sender, EventArgs e)
        {
            var box = (PictureBox)sender;
            // Entering swaps to the highlighted image of the current state; any image other than
            // NoTip counts as the on state.
            if (box.BackgroundImage == NoTip)
            {
                box.BackgroundImage = NoTipWriter;
            }
            else
            {
                box.BackgroundImage = isTipWriter;
            }
        }

        /// <summary>
        /// The share window is fetched through GetInstance and kept in a field so that FormClosed
        /// can dispose it.
        /// </summary>
        private void lbShare_Click(object sender, EventArgs e)
        {
          ShareToQQForm = ShareToQQ.GetInstance();
            NewWindowsForForm.NewShadowWindow(ShareToQQForm, this);
        }

        private void btRecharge_Click(object sender, EventArgs e)
        {
            // Reuses the recharge handler of the user drop-down control, passing null for both
            // sender and args.
            usercontrol_user.btRechanrge_Click(null, null);
        }

        private void copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(tbPlanData.SelectedText);
        }

        /// <summary>
        /// Rewrites the whole text box from planData. The tip shows only when the text is empty.
        /// Moving the caret to the end and scrolling to it keeps the newest text in view.
        /// </summary>
        protected override void PlanData_PlanDataChange(PlanData obj)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    tbPlanData.Text = obj.ToStringToView();
                    if (string.IsNullOrEmpty(tbPlanData.Text))
                    {
                        lbTip.Visible = true;
                    }
                    else
                    {
                        lbTip.Visible = false;
                    }
                    tbPlanData.Focus();
                    tbPlanData.Select(tbPlanData.TextLength, 0);
                    tbPlanData.ScrollToCaret();
                }));
            }
            catch (Exception)
            {

            }
        }

        private void SelectAll_Click(object sender, EventArgs e)
        {
            tbPlanData.SelectAll();
        }

        /// <summary>
        /// Ctrl+A is handled here so the read-only text box selects all of its text.
        /// </summary>
        private void TbPlanData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                tbPlanData.SelectAll();
            }
        }

        /// <summary>
        /// The pointer is still over the box when it is clicked, so the highlighted image of the
        /// new state is set.
        /// </summary>
        private void CboxMusic_Click(object sender, EventArgs e)
        {
            if (this.tipNewPlay == false)
            {
                this.tipNewPlay = true;
                ((PictureBox)sender).BackgroundImage = isTipWriter;
            }
            else
            {
                this.tipNewPlay = false;
                ((PictureBox)sender).BackgroundImage = NoTipWriter;

            }
        }

        /// <summary>
        /// Restores the label text after the "copy done" message shown by LbCopy_Click.
        /// </summary>
        private void LbCopy_MouseLeave(object sender, EventArgs e)
        {
            var lable = (Label)sender;
            lable.Text = "一键复制";

        }

        private void LbCopy_Click(object sender, EventArgs e)
        {

            // Copies the full text of the box, whatever part of it is selected.
            Clipboard.SetDataObject(tbPlanData.Text);
            var lable = (Label)sender;
            lable.Text = "复制完成！";
        }
    }
}
