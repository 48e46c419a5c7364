/*
 * Shows messages and exceptions in message boxes for the IMsgBox interface, always returning true;
 * server exceptions from most APIs are held back by a counter until Reset.
 */
using System.Windows.Forms;
using System;
using LishiwangLib;

namespace demo2
{
    /// <summary>
    /// 提示窗口
    /// </summary>
    internal class MessBox : IMsgBox
    {
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            ServerExceptionCount = 0;
        }

        private int ServerExceptionCount = 0;

        /// <summary>
        /// 网络问题提示
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Show(string msg)
        {
            MessageBox.Show(msg);
            return true;
        }

        /// <summary>
        /// 异常提示
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="api"></param>
        /// <returns></returns>
        public bool Show(Exception ex, string api)
        {
            if (ex is ServerException)
            {
                // Server errors from these API names are always shown.
                if (api == "login" || api == "register" || api == "changePasswork" || api == "rechargeCode" || api == "scoreExDate" || api == "amountExDate" || api == "returnIntegral"
                    || api == "buyRechangeCode" || api == "getPlanner")
                {
                    MessageBox.Show(ex.ToString());
                }
                else
                {
                    // Others stay silent for the first four: the count goes from 0 to 4, then
                    // every later one is shown while the count stays at 4 until Reset sets it to
                    // 0.
                    if (ServerExceptionCount > 3)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    else
                    {
                        ServerExceptionCount++;
                    }
                }

            }
            else
            {
                // Any exception that is not a ServerException is shown at once.
                MessageBox.Show(ex.ToString());
            }
            return true;
        }
    }
}
