/*
 * A panel that paints all of itself in the paint message through an off-screen buffer, which
 * reduces flicker.
 */
using System.Windows.Forms;

namespace demo2.Control_From
{
    /// <summary>
    /// 双缓冲面板
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
