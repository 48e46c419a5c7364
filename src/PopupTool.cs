using System.Windows.Forms;

namespace PopupTool
{
    /// <summary>
    /// 下拉框: a drop-down that hosts the control.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            AutoSize = false;
            Size = content.Size;
            Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
        }
    }
}
