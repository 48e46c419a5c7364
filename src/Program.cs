/*
 * Entry point on an STA thread: calls RegistDLL, sets up visual styles and text rendering, then
 * runs the message loop until the Login form closes.
 */
using System;
using System.Windows.Forms;
using LoadResourceDll;
namespace demo2
{
    static class Program
    {
        public static string SoftId = "103";//系统ID

        [STAThread]
        static void Main() 
        {       
            LoadResourceDll.LoadResourceDll.RegistDLL();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
          

            Application.Run(new Login());
        }
    }
}
