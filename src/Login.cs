using System;
using System.Windows.Forms;
using demo2.FromVersion;
using LishiwangLib;

namespace demo2
{
    /// <summary>
    /// 登录窗口: the program's start. After sign-in it hides and opens the main window of
    /// Program.SoftId; it shows again when the paid time runs out.
    /// </summary>
    public partial class Login : Form
    {
        /// <summary>
        /// The program's one API object.
        /// </summary>
        public static LishiwangApi HuangMaApi = new LishiwangApi(new MessBox(), Program.SoftId);

        public static Login login;

        public Login()
        {
            InitializeComponent();
            login = this;
            HuangMaApi.EventLoginComPletion += HuangMaApi_EventLoginComPletion;
        }

        private void Login_Load(object sender, EventArgs e)
        {
            new Advertisement().Show();
        }

        private void tbUserName_TextChanged(object sender, EventArgs e)
        {
            InputValidation.IsUserName(tbUserName.Text, out var userName);
            InputValidation.KeepInBox(tbUserName, userName);
        }

        private void btLogin_Click(object sender, EventArgs e)
        {
            if (tbUserName.Text == "" || tbPassword.Text == "")
            {
                MessageBox.Show("请输入用户名和密码！");
                return;
            }
            HuangMaApi.Login(tbUserName.Text, tbPassword.Text);
        }

        /// <summary>
        /// Comes on the library's worker thread.
        /// </summary>
        private void HuangMaApi_EventLoginComPletion()
        {
            Invoke(new Action(() =>
            {
                Hide();
                HuangMaApi.lotteryId = Tools.UserConfig.LotteryId;
                NewMainForm().Show();
            }));
        }

        private static MainForm NewMainForm()
        {
            switch (Program.SoftId)
            {
                case "101": return new Form101();
                case "102": return new Form102();
                case "103": return new Form103();
                case "104": return new Form104();
                default: return new Form105();
            }
        }
    }
}
