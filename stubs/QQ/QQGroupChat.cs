// Stand-in for the QQ desktop client's group chat windows, which can't be had here: a message
// sent to a group is appended, with the group number and the time, to QQGroupChat.txt beside
// the exe.
using System;
using System.IO;

namespace QQ
{
    public static class QQGroupChat
    {
        public static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QQGroupChat.txt");

        public static void Send(string group, string message)
        {
            File.AppendAllText(FilePath, $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] QQ群{group}\r\n{message}\r\n");
        }
    }
}
