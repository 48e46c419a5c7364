using System.Drawing;
using System.Windows.Forms;

namespace Tools
{
    /// <summary>
    /// 新窗口
    /// </summary>
    public static class NewWindowsForForm
    {
        /// <summary>
        /// Covers the owner with a translucent dark form and shows the window modally above it;
        /// the shadow goes when the window closes.
        /// </summary>
        public static void NewShadowWindow(Form window, Form owner)
        {
            var shadow = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                BackColor = Color.Black,
                Opacity = 0.5,
                Bounds = owner.Bounds
            };
            shadow.Show(owner);
            window.StartPosition = FormStartPosition.CenterParent;
            window.ShowDialog(shadow);
            shadow.Close();
        }
    }
}
