using System;
using System.Collections.Generic;
using System.Linq;
using LishiwangLib;

namespace Tools
{
    /// <summary>
    /// 计划数据: the forecasts shown in the text box, in the order they came.
    /// </summary>
    public class PlanData
    {
        private readonly List<PlanResult> plans = new List<PlanResult>();

        /// <summary>
        /// Raised after every change, outside the lock.
        /// </summary>
        public event Action<PlanData> PlanDataChange;

        public void SetAllPlan(List<PlanResult> planResults)
        {
            Change(() =>
            {
                plans.Clear();
                plans.AddRange(planResults);
            });
        }

        /// <summary>
        /// Adds the plan, or replaces the one with the same name in its place.
        /// </summary>
        public void Add(PlanResult planResult)
        {
            Change(() =>
            {
                var index = plans.FindIndex(p => p.planname == planResult.planname);
                if (index >= 0) plans[index] = planResult;
                else plans.Add(planResult);
            });
        }

        public void Remove(string planname)
        {
            Change(() => plans.RemoveAll(p => p.planname == planname));
        }

        public void Clear()
        {
            Change(plans.Clear);
        }

        public string ToStringToView()
        {
            lock (plans)
            {
                return string.Concat(plans.Select(p => p.planname + "\r\n" + p.plan + "\r\n\r\n"));
            }
        }

        private void Change(Action change)
        {
            lock (plans) change();
            PlanDataChange?.Invoke(this);
        }
    }
}
