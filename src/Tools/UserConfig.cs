using System;
using System.IO;

namespace demo2
{
    /// <summary>
    /// 工具
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The user's one config, kept in a file of the user's own.
        /// </summary>
        public static global::Tools.UserConfig UserConfig = new global::Tools.UserConfig(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "demo2", "user.config"));
    }
}

namespace Tools
{
    /// <summary>
    /// 用户配置: read from its file when made and saved whenever a value is set.
    /// </summary>
    public class UserConfig
    {
        private readonly string path;
        private readonly object sync = new object();
        private string lotteryId = "";
        private string qqGroup = "";

        public UserConfig(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                var lines = File.ReadAllLines(path);
                lotteryId = lines.Length > 0 ? lines[0] : "";
                qqGroup = lines.Length > 1 ? lines[1] : "";
            }
        }

        /// <summary>
        /// 彩种
        /// </summary>
        public string LotteryId
        {
            get => lotteryId;
            set { lotteryId = value ?? ""; Save(); }
        }

        /// <summary>
        /// QQ群
        /// </summary>
        public string QQGroup
        {
            get => qqGroup;
            set { qqGroup = value ?? ""; Save(); }
        }

        /// <summary>
        /// The advertisement saves from a worker thread, the windows from the UI thread.
        /// </summary>
        private void Save()
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, new[] { lotteryId, qqGroup });
            }
        }
    }
}
