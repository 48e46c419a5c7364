/*
 * Base for the main forms, tying them to the shared Login.HuangMaApi and the static planData. A
 * derived form calls LoadData, which starts a one-second timer, attaches the data handlers that
 * subclasses implement and sends the planner, ad and customer-service QQ requests; FormClosing
 * detaches the same handlers, calls ExitLogin and disposes the timer. The form can also be moved
 * by dragging with the left mouse button on its own surface.
 */
using System;
using System.Collections.Generic;
using LishiwangLib;
using Tools;
using System.Windows.Forms;
using System.Drawing;
using PopupTool;


namespace demo2
{
    public abstract class MainFormBase : Form, IFormVersion
    {
        public static MainFormBase mainForm;

        /// <summary>
        /// Static, so every form shares one instance; its PlanDataChange handler is removed on
        /// closing so a closed form is not called.
        /// </summary>
        public static PlanData planData = new PlanData();
        /// <summary>
        /// 计划种类选择
        /// </summary>
        public  virtual string Planner { get; }
        public static string planNum;
        public static string planNo;
        public event Action eventPushQQData;

        protected List<string> AllPlanRef = new List<string>();

        protected string lastplanNo = "";

        /// <summary>
        /// Cursor position relative to the form's top-left corner, taken at MouseDown.
        /// </summary>
        private Point m_offset;

        /// <summary>
        /// Ticks every 1000 ms into the abstract timer1_Tick once LoadData has started it.
        /// </summary>
        private Timer timer1sTick = new Timer();

        public MainFormBase()
        {
            FormClosing += MainFromBase_FormClosing;
            MouseDown += MainFormBase_MouseDown;
            MouseUp += MainFormBase_MouseUp;
            MouseMove += MainFormBase_MouseMove;
        }

        protected void LoadData()
        {
            timer1sTick.Interval = 1000;
            timer1sTick.Tick += timer1_Tick;
            timer1sTick.Start();

            // Handlers are attached before the requests below are sent, so a reply that arrives
            // quickly still finds them.
            planData.PlanDataChange += PlanData_PlanDataChange;
            Login.HuangMaApi.AddUserDueHandle(userDueHandle);
            //选择加载的计划器
            LoadPlanner();
            Login.HuangMaApi.EventHistoryPlanLoadCompletion += HuangMaApiOnEventHistoryPlanLoadCompletion;
            Login.HuangMaApi.lotteryPlay.EventNewLotteryLoadComPletion += HuangMaApiOnEventNewLotteryLoadComPletion;
            Login.HuangMaApi.lotteryPlay.EventPlanResultLoadComPletion += HuangMaApiOnEventPlanResultLoadComPletion;
            Login.HuangMaApi.lotteryPlay.EventAllPlanResultLoadComPletion += HuangMaApiOnEventAllPlanResultLoadComPletion;
            Login.HuangMaApi.EventSoftAdLoadComPlention += HuangMaApiOnEventSoftAdLoadComPlention;
            Login.HuangMaApi.lotteryPlay.EventPlanResultUserExpired += HuangMaApiOnEventPlanResultUserExpired;
            Login.HuangMaApi.EventCustomerServiceQQLoadComPlention += HuangMaApi_EventCustomerServiceQQLoadComPlention;
            //请求数据
            Login.HuangMaApi.GetSoftAd();
            Login.HuangMaApi.GetCustomerServiceQQ();
        }

        /// <summary>
        /// The base version listens for the planner result and requests it; an override that skips
        /// this still works with FormClosing, since removing a handler that was never added does
        /// nothing.
        /// </summary>
        protected virtual void LoadPlanner()
        {
            Login.HuangMaApi.EventPlannerLoadComPletion += HuangMaApiOnEventPlannerLoadComPletion;
            Login.HuangMaApi.GetPlanner();
        }

        protected virtual void HuangMaApiOnEventPlanResultUserExpired(List<string> planName, string message,
           bool isAll)
        {
            // One PlanResult per plan name, each carrying the same message as its plan text; e.g.
            // ["A","B"] with message m gives two entries, and an empty list passes an empty list
            // to SetAllPlan.
            var planResults = new List<PlanResult>();
            foreach (var name in planName)
            {
                planResults.Add(new PlanResult
                {
                    plan = message,
                    planname = name
                });
            }
            planData.SetAllPlan(planResults);
        }

        protected void userDueHandle()
        {
            // BeginInvoke queues the work on the UI thread without waiting; closing then runs
            // MainFromBase_FormClosing, which detaches the handlers and calls ExitLogin again.
            BeginInvoke(new Action(() =>
            {
                Login.login.Visible = true;
                Login.HuangMaApi.ExitLogin();
                Close();
            }));
        }

        #region MouserControl

        private bool m_mouseUp = true;


        private void MainFormBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button) return;

            var displacement = PointToScreen(e.Location);
            // E.g. a form at (100,50) clicked at screen point (130,60) gives offset (30,10).
            m_offset = new Point(displacement.X - Left, displacement.Y - Top);
            m_mouseUp = false;
        }

        private void MainFormBase_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends dragging whichever button is released.
            m_mouseUp = true;
        }

        private void MainFormBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_mouseUp) return;
            var mousePos = MousePosition;
            // With offset (30,10), moving the cursor to (200,100) puts the form at (170,90), so
            // the grabbed point stays under the cursor.
            Location = new Point(mousePos.X - m_offset.X, mousePos.Y - m_offset.Y);
        }

        #endregion

        #region 主页要重写的虚函数

        protected abstract void PlanData_PlanDataChange(PlanData obj);

        protected abstract void HuangMaApi_EventCustomerServiceQQLoadComPlention(
           DataClass<CustomerServiceQQ> obj);

        /// <summary>
        /// 获取彩期号 预留的接口函数
        /// </summary>
        /// <returns></returns>
        public virtual string GetFromName() { return null; }
        /// <summary>
        ///  预留的接口
        /// </summary>
        public virtual void SetLotteryNum(string[] numbers) { }

        protected abstract void LoadNewPlay();
        #endregion


        protected abstract void HuangMaApiOnEventSoftAdLoadComPlention(DataClass<Softad[]> dataClass);

        #region 数据处理的虚函数

        protected abstract void HuangMaApiOnEventNewLotteryLoadComPletion(DataClass<nextPlan> dataClass);

        protected abstract void HuangMaApiOnEventPlannerLoadComPletion(PlannerAndPlan dataClass);

        protected abstract void HuangMaApiOnEventPlanResultLoadComPletion(DataClass<PlanResult[]> dataClass,
            List<string> planName);

        protected abstract void HuangMaApiOnEventAllPlanResultLoadComPletion(DataClass<PlanResult[]> dataClass);

        protected abstract void HuangMaApiOnEventHistoryPlanLoadCompletion(DataClass<historyPlay[]> dataClass);

        #endregion

        #region 主页的类的窗口事件

        /// <summary>
        /// Detaches from the shared planData and Login.HuangMaApi instances so they stop calling this
        /// form once it is closed.
        /// </summary>
        private void MainFromBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            planData.PlanDataChange -= PlanData_PlanDataChange;
            Login.HuangMaApi.EventPlannerLoadComPletion -= HuangMaApiOnEventPlannerLoadComPletion;
            Login.HuangMaApi.EventHistoryPlanLoadCompletion -= HuangMaApiOnEventHistoryPlanLoadCompletion;
            Login.HuangMaApi.lotteryPlay.EventNewLotteryLoadComPletion -= HuangMaApiOnEventNewLotteryLoadComPletion;
            Login.HuangMaApi.lotteryPlay.EventPlanResultLoadComPletion -= HuangMaApiOnEventPlanResultLoadComPletion;
            Login.HuangMaApi.lotteryPlay.EventAllPlanResultLoadComPletion -= HuangMaApiOnEventAllPlanResultLoadComPletion;
            Login.HuangMaApi.EventSoftAdLoadComPlention -= HuangMaApiOnEventSoftAdLoadComPlention;
            Login.HuangMaApi.lotteryPlay.EventPlanResultUserExpired -= HuangMaApiOnEventPlanResultUserExpired;
            Login.HuangMaApi.EventCustomerServiceQQLoadComPlention -= HuangMaApi_EventCustomerServiceQQLoadComPlention;
            Login.HuangMaApi.RemoveUserDueHandle(userDueHandle);

            // Runs on every close, including the one started by userDueHandle.
            Login.HuangMaApi.ExitLogin();

            timer1sTick.Dispose();
            // Called last, after the base handlers are detached, for derived forms to release
            // their own.
            ClosingRemoveEvent();
        }

        protected virtual void ClosingRemoveEvent()
        {

        }

        protected abstract void timer1_Tick(object sender, EventArgs e);

        #endregion

        protected void CopyForListViewItem(ListView lvPlanData)
        {
            if (lvPlanData.SelectedItems.Count > 0)
            {
                var copyText = "";
                // Texts are joined with no separator and empty ones skipped: selected items "12",
                // "" and "34" give "1234". With nothing selected the clipboard is left as it is.
                foreach (ListViewItem item in lvPlanData.SelectedItems)
                {
                    if (item.Text != "")
                        copyText += item.Text;
                }
                Clipboard.SetDataObject(copyText);
            }
        }

        protected void InvokeEventPushQQData()
        {
            // With no subscribers the null-conditional call does nothing.
            eventPushQQData?.Invoke();
        }

        public virtual bool QQPushing { get; set; }
    }
}
