namespace demo2
{
    /// <summary>
    /// 各版本主页的接口
    /// </summary>
    public interface IFormVersion
    {
        /// <summary>
        /// 软件名称
        /// </summary>
        string GetFromName();

        /// <summary>
        /// 显示开奖号码
        /// </summary>
        void SetLotteryNum(string[] numbers);
    }
}
