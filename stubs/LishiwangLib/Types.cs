// Stand-in for the data types of the maker's API client library, which can't be had here:
// only the members that demo2 uses, under the names it uses.
using System;
using System.Collections.Generic;

namespace LishiwangLib
{
    /// <summary>A server answer: its data and its message.</summary>
    public class DataClass<T>
    {
        public T data;
        public string msg;
    }

    public class PlanResult
    {
        public string planname;
        public string plan;
    }

    /// <summary>The latest draw: its issue number and the drawn numbers joined by commas.</summary>
    public class nextPlan
    {
        public string num;
        public string number;
    }

    public class historyPlay
    {
        public string num;
        public string number;
    }

    public class PlannerAndPlan
    {
        public string[] planer;
        public string[] planname;
    }

    public class lotteryAndPlannerData
    {
        public string lotteryId;
        public PlannerAndPlan lotteryData;
    }

    public class LotteryId
    {
        public string Lottery_id;
        public string Lottery_name;
    }

    public class Softad
    {
        public string imgpath;
    }

    public class CustomerServiceQQ
    {
        public string title;
        public string qq;
    }

    public class StartAdvertising
    {
        public string imgpath;
        public string qq2;
    }

    /// <summary>How the library reports its messages and errors; the program hands one in.</summary>
    public interface IMsgBox
    {
        void Reset();
        bool Show(string msg);
        bool Show(Exception ex, string api);
    }

    /// <summary>The server's refusal of a request, with its message.</summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }

        public override string ToString() => Message;
    }
}
