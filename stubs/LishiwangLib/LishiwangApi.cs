// Stand-in for the maker's API client, which can't be had here: it serves the requests from
// the stand-in server (Server.cs). Each request runs on a worker thread and is answered after a
// round trip, as from a network client, and an exception thrown while serving it goes to
// IMsgBox.Show(ex, api).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LishiwangLib
{
    public class LishiwangApi
    {
        private readonly IMsgBox msgBox;
        private readonly string softId;
        private readonly List<Action> userDueHandles = new List<Action>();
        private int session;

        /// <summary>
        /// A network's round trip. The windows build their content from the replies; under Mono a
        /// reply that comes while its window is still being shown can break that window.
        /// </summary>
        private const int RoundTripMilliseconds = 100;

        /// <summary>The current lottery; empty or unknown means the soft's first.</summary>
        public string lotteryId;

        public LotteryPlay lotteryPlay;

        public event Action EventLoginComPletion;
        public event Action<PlannerAndPlan> EventPlannerLoadComPletion;
        public event Action<lotteryAndPlannerData[]> EventPlannerLoadComPletion201;
        public event Action<List<LotteryId>> EventLotteryIdLoadComPletion;
        public event Action<DataClass<Softad[]>> EventSoftAdLoadComPlention;
        public event Action<DataClass<CustomerServiceQQ>> EventCustomerServiceQQLoadComPlention;
        public event Action<DataClass<StartAdvertising>> CompletionOfAdDownloads;
        public event Action<DataClass<historyPlay[]>> EventHistoryPlanLoadCompletion;

        public LishiwangApi(IMsgBox msgBox, string softId)
        {
            this.msgBox = msgBox;
            this.softId = softId;
            lotteryPlay = new LotteryPlay(this);
        }

        public string UserName { get; private set; }

        /// <summary>The remaining paid time as text.</summary>
        public string StrReTime
        {
            get
            {
                var left = Server.PaidLeft(UserName);
                return left > TimeSpan.Zero ? $"{left.Days}天{left:hh\\:mm\\:ss}" : "已到期";
            }
        }

        /// <summary>"mm:ss" until the current lottery's next draw.</summary>
        public string NextPlanLeftTime
        {
            get
            {
                var left = Server.NextDrawLeft(Lottery(lotteryId));
                return $"{(int)left.TotalMinutes:00}:{Math.Max(left.Seconds, 0):00}";
            }
        }

        internal int Session => Volatile.Read(ref session);

        internal bool InSession(int run) => run == Session;

        internal Lottery Lottery(string id) => Server.Find(softId, id);

        internal bool IsPaid => Server.PaidLeft(UserName) > TimeSpan.Zero;

        internal void Request(string api, Action work)
        {
            ThreadPool.QueueUserWorkItem(state => Serve(api, work));
        }

        internal void Serve(string api, Action work)
        {
            try
            {
                Thread.Sleep(RoundTripMilliseconds);
                work();
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                msgBox.Show(ex, api);
            }
        }

        public void Login(string userName, string password)
        {
            Request("login", () =>
            {
                Server.Login(userName, password);
                UserName = userName;
                var run = Interlocked.Increment(ref session);
                msgBox.Reset();
                new Thread(() => WatchPaidTime(run)) { IsBackground = true }.Start();
                EventLoginComPletion?.Invoke();
            });
        }

        /// <summary>Runs the handlers once when paid time runs out during the session.</summary>
        private void WatchPaidTime(int run)
        {
            var paid = false;
            while (InSession(run))
            {
                if (IsPaid)
                {
                    paid = true;
                }
                else if (paid)
                {
                    paid = false;
                    Action[] handles;
                    lock (userDueHandles) handles = userDueHandles.ToArray();
                    foreach (var handle in handles) handle();
                }
                Thread.Sleep(200);
            }
        }

        /// <summary>Ends the session: its polling and paid-time watch stop.</summary>
        public void ExitLogin()
        {
            Interlocked.Increment(ref session);
        }

        public void AddUserDueHandle(Action handle)
        {
            lock (userDueHandles) userDueHandles.Add(handle);
        }

        public void RemoveUserDueHandle(Action handle)
        {
            lock (userDueHandles) userDueHandles.Remove(handle);
        }

        public void RechargeCode(string code)
        {
            Request("rechargeCode", () => Server.Recharge(UserName, code));
        }

        public void GetPlanner()
        {
            Request("getPlanner", () =>
            {
                EventPlannerLoadComPletion?.Invoke(Lottery(lotteryId).PlannerAndPlan);
                EventPlannerLoadComPletion201?.Invoke(Server.Lotteries(softId)
                    .Select(l => new lotteryAndPlannerData { lotteryId = l.Id, lotteryData = l.PlannerAndPlan }).ToArray());
            });
        }

        public void GetLotteryId()
        {
            Request("getLotteryId", () => EventLotteryIdLoadComPletion?.Invoke(Server.Lotteries(softId)
                .Select(l => new LotteryId { Lottery_id = l.Id, Lottery_name = l.Name }).ToList()));
        }

        public void GetSoftAd()
        {
            Request("getSoftAd", () => EventSoftAdLoadComPlention?.Invoke(new DataClass<Softad[]>
            {
                data = Server.Data.SoftAds.Select(a => new Softad { imgpath = a.Path }).ToArray()
            }));
        }

        public void GetCustomerServiceQQ()
        {
            Request("getCustomerServiceQQ", () => EventCustomerServiceQQLoadComPlention?.Invoke(new DataClass<CustomerServiceQQ>
            {
                data = new CustomerServiceQQ { title = Server.Data.CustomerService.Title, qq = Server.Data.CustomerService.QQ }
            }));
        }

        public void Advertisement()
        {
            Request("advertisement", () => CompletionOfAdDownloads?.Invoke(new DataClass<StartAdvertising>
            {
                data = new StartAdvertising { imgpath = Server.Data.StartAd.Path, qq2 = Server.Data.StartAd.QQGroup }
            }));
        }

        /// <summary>The current lottery's recent draws, newest first, whatever refresh says.</summary>
        public void HistoryPlay(bool refresh)
        {
            var lottery = Lottery(lotteryId);
            Request("historyPlay", () => EventHistoryPlanLoadCompletion?.Invoke(new DataClass<historyPlay[]>
            {
                data = Server.History(lottery).ToArray()
            }));
        }

        public void GetHisToryPlanAndNewPlan(string btNo, string planner, List<string> plans)
        {
            lotteryPlay.lotteryId = lotteryId;
            lotteryPlay.Phasecount = btNo;
            lotteryPlay.Planner = planner;
            lotteryPlay.PlanName = plans.ToList();
            HistoryPlay(true);
            lotteryPlay.NewPlay(true);
        }

        /// <summary>Used only by tests: gives the signed-in account paid time until the moment.</summary>
        public void SetPaidTimeForTest(DateTime until)
        {
            Server.SetPaidUntil(UserName, until);
        }

        /// <summary>Used only by tests: the current lottery draws now.</summary>
        public void DrawNowForTest()
        {
            Server.DrawNow(Lottery(lotteryPlay.lotteryId));
        }
    }
}
