// Stand-in for the maker's server, which can't be had here: sign-in, paid time, lotteries,
// draws, planners, forecasts, ads, customer-service QQ and recharge, from ServerData.xml.
// Billing answers unpaid: no account has paid time (only a test's own call gives it some)
// and every recharge code is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace LishiwangLib
{
    public class ServerData
    {
        [XmlElement("Account")] public List<Account> Accounts;
        [XmlElement("Soft")] public List<Soft> Softs;
        [XmlElement("Lottery")] public List<Lottery> Lotteries;
        [XmlElement("SoftAd")] public List<Ad> SoftAds;
        public CustomerService CustomerService;
        public Ad StartAd;
    }

    public class Account
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Password;
    }

    public class Soft
    {
        [XmlAttribute] public string Id;
        [XmlAttribute] public string Lotteries;
    }

    public class Lottery
    {
        [XmlAttribute] public string Id;
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Count;
        [XmlAttribute] public int Min;
        [XmlAttribute] public int Max;
        [XmlAttribute] public bool Repeat;
        [XmlAttribute] public int Interval;
        [XmlAttribute] public int Picks;
        [XmlAttribute] public string Planners;
        [XmlAttribute] public string Plans;

        public PlannerAndPlan PlannerAndPlan => new PlannerAndPlan { planer = Planners.Split(','), planname = Plans.Split(',') };

        /// <summary>Count numbers from Min to Max, in any order; without Repeat each one at most once.</summary>
        public IEnumerable<int> Pick(Random random, int count, bool repeat)
        {
            var all = Enumerable.Range(Min, Max - Min + 1).ToList();
            return repeat
                ? Enumerable.Range(0, count).Select(i => all[random.Next(all.Count)]).ToList()
                : all.OrderBy(i => random.Next()).Take(count).ToList();
        }
    }

    public class Ad
    {
        [XmlAttribute] public string Path;
        [XmlAttribute] public string QQGroup;
    }

    public class CustomerService
    {
        [XmlAttribute] public string Title;
        [XmlAttribute] public string QQ;
    }

    internal static class Server
    {
        public const string ExpiredMessage = "您的账号已到期，请充值后使用！";
        private const int HistoryLength = 30;

        public static readonly ServerData Data = Load();
        private static readonly object Sync = new object();
        private static readonly Random Random = new Random();
        private static readonly Dictionary<string, DateTime> PaidUntil = new Dictionary<string, DateTime>();
        private static readonly Dictionary<string, List<historyPlay>> Draws = new Dictionary<string, List<historyPlay>>();
        private static readonly Dictionary<string, DateTime> NextDraw = new Dictionary<string, DateTime>();

        private static ServerData Load()
        {
            using (var stream = typeof(Server).Assembly.GetManifestResourceStream("ServerData.xml"))
            {
                return (ServerData)new XmlSerializer(typeof(ServerData)).Deserialize(stream);
            }
        }

        public static void Login(string userName, string password)
        {
            if (!Data.Accounts.Any(a => a.Name == userName && a.Password == password))
                throw new ServerException("用户名或密码错误！");
        }

        public static void Recharge(string userName, string code)
        {
            throw new ServerException("充值码无效！");
        }

        public static TimeSpan PaidLeft(string userName)
        {
            lock (Sync)
            {
                var now = DateTime.Now;
                return userName != null && PaidUntil.TryGetValue(userName, out var until) && until > now ? until - now : TimeSpan.Zero;
            }
        }

        public static void SetPaidUntil(string userName, DateTime until)
        {
            lock (Sync) PaidUntil[userName] = until;
        }

        public static List<Lottery> Lotteries(string softId)
        {
            return Data.Softs.First(s => s.Id == softId).Lotteries.Split(',')
                .Select(id => Data.Lotteries.First(l => l.Id == id)).ToList();
        }

        /// <summary>An empty or unknown id means the soft's first lottery.</summary>
        public static Lottery Find(string softId, string lotteryId)
        {
            var lotteries = Lotteries(softId);
            return lotteries.FirstOrDefault(l => l.Id == lotteryId) ?? lotteries[0];
        }

        /// <summary>The lottery's recent draws, newest first.</summary>
        public static List<historyPlay> History(Lottery lottery)
        {
            lock (Sync) return Advance(lottery, false).ToList();
        }

        public static TimeSpan NextDrawLeft(Lottery lottery)
        {
            lock (Sync)
            {
                Advance(lottery, false);
                return NextDraw[lottery.Id] - DateTime.Now;
            }
        }

        public static void DrawNow(Lottery lottery)
        {
            lock (Sync) Advance(lottery, true);
        }

        /// <summary>
        /// Makes the draws that are due: a few at the first call, then one each interval, with
        /// rising issue numbers: the intervals since the start of 2026.
        /// </summary>
        private static List<historyPlay> Advance(Lottery lottery, bool drawNow)
        {
            if (!Draws.TryGetValue(lottery.Id, out var draws))
            {
                var now = DateTime.Now;
                var issue = (long)(now - new DateTime(2026, 1, 1)).TotalSeconds / lottery.Interval;
                draws = Draws[lottery.Id] = new List<historyPlay>();
                for (var i = 9; i >= 0; i--)
                    draws.Add(new historyPlay { num = (issue - i).ToString(), number = NewNumber(lottery) });
                draws.Reverse();
                NextDraw[lottery.Id] = now.AddSeconds(lottery.Interval);
            }
            while (drawNow || DateTime.Now >= NextDraw[lottery.Id])
            {
                draws.Insert(0, new historyPlay { num = (long.Parse(draws[0].num) + 1).ToString(), number = NewNumber(lottery) });
                if (draws.Count > HistoryLength) draws.RemoveAt(HistoryLength);
                NextDraw[lottery.Id] = (drawNow ? DateTime.Now : NextDraw[lottery.Id]).AddSeconds(lottery.Interval);
                drawNow = false;
            }
            return draws;
        }

        private static string NewNumber(Lottery lottery)
        {
            return string.Join(",", lottery.Pick(Random, lottery.Count, lottery.Repeat));
        }

        /// <summary>
        /// A plan's forecast for the issues after the latest draw: the numbers are picked by a
        /// generator seeded from the lottery, planner, plan, period count and next issue.
        /// </summary>
        public static PlanResult Forecast(Lottery lottery, string planner, string plan, string periods)
        {
            var next = long.Parse(History(lottery)[0].num) + 1;
            int.TryParse(periods, out var count);
            var random = new Random(Seed($"{lottery.Id}|{planner}|{plan}|{periods}|{next}"));
            var picks = lottery.Pick(random, lottery.Picks, false).OrderBy(i => i).Select(i => i.ToString("00"));
            return new PlanResult
            {
                planname = plan,
                plan = $"{next}-{next + Math.Max(count, 1) - 1}期 {planner}：【{string.Join(" ", picks)}】"
            };
        }

        private static int Seed(string text)
        {
            unchecked
            {
                var hash = (int)2166136261;
                foreach (var c in text) hash = (hash ^ c) * 16777619;
                return hash;
            }
        }
    }
}
