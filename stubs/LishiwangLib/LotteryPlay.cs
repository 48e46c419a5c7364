// Stand-in for the maker's API client's draw polling and forecasts (see LishiwangApi.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LishiwangLib
{
    public class LotteryPlay
    {
        private const int PollMilliseconds = 1000;
        private readonly LishiwangApi api;
        private int polling;

        public string lotteryId;
        public string Phasecount;
        public string Planner;
        /// <summary>The plans that a new draw refreshes.</summary>
        public List<string> PlanName = new List<string>();

        public event Action<DataClass<nextPlan>> EventNewLotteryLoadComPletion;
        public event Action<DataClass<PlanResult[]>, List<string>> EventPlanResultLoadComPletion;
        public event Action<DataClass<PlanResult[]>> EventAllPlanResultLoadComPletion;
        public event Action<List<string>, string, bool> EventPlanResultUserExpired;

        internal LotteryPlay(LishiwangApi api)
        {
            this.api = api;
        }

        /// <summary>
        /// (Re)starts polling the current lottery until the session ends: the latest draw is sent
        /// at once and at each poll, and a new draw number refreshes every plan in PlanName.
        /// </summary>
        public void NewPlay(bool refresh)
        {
            var run = Interlocked.Increment(ref polling);
            var session = api.Session;
            new Thread(() =>
            {
                string last = null;
                while (run == Volatile.Read(ref polling) && api.InSession(session))
                {
                    api.Serve("newPlay", () =>
                    {
                        var draw = Server.History(api.Lottery(lotteryId))[0];
                        var changed = draw.num != last;
                        last = draw.num;
                        EventNewLotteryLoadComPletion?.Invoke(new DataClass<nextPlan> { data = new nextPlan { num = draw.num, number = draw.number } });
                        if (changed) GetPlanResult(Phasecount, Planner, PlanName, true);
                    });
                    Thread.Sleep(PollMilliseconds);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// With isAll the plans replace PlanName and each gets a result; else they join PlanName.
        /// An account with no paid time gets the expired notice for every plan in PlanName.
        /// </summary>
        public void GetPlanResult(string btNo, string planner, List<string> plans, bool isAll)
        {
            var names = plans.ToList();
            Phasecount = btNo;
            Planner = planner;
            if (isAll) PlanName = names.ToList();
            else PlanName.AddRange(names.Where(n => !PlanName.Contains(n)));
            var lottery = api.Lottery(lotteryId);
            api.Request("getPlanResult", () =>
            {
                if (!api.IsPaid)
                {
                    EventPlanResultUserExpired?.Invoke(PlanName.ToList(), Server.ExpiredMessage, isAll);
                    return;
                }
                var result = new DataClass<PlanResult[]> { data = names.Select(n => Server.Forecast(lottery, planner, n, btNo)).ToArray() };
                if (isAll) EventAllPlanResultLoadComPletion?.Invoke(result);
                else EventPlanResultLoadComPletion?.Invoke(result, names);
            });
        }
    }
}
